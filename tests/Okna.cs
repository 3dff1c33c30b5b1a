using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

// The tests share one display and open modal boxes, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace soutez_102.Tests
{
    /// <summary>
    /// Runs an action and notes each message box it shows as "caption: text", closing the box
    /// from a timer that ticks inside the box's modal loop. An open-file dialog gets Soubor.
    /// </summary>
    static class Okna
    {
        public static string Soubor;

        public static List<string> Zachyt(Action akce)
        {
            List<string> zpravy = new List<string>();
            Timer casovac = new Timer { Interval = 20 };
            casovac.Tick += (s, e) =>
            {
                foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Mono's message box keeps its text in this field; it draws it, with no label.
                    FieldInfo text = okno.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        zpravy.Add(okno.Text + ": " + text.GetValue(okno));
                        okno.Close();
                    }
                    else if (okno.Text == "Open" && Soubor != null)
                    {
                        okno.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Soubor;
                        Soubor = null;
                        okno.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    }
                }
            };
            casovac.Start();
            try { akce(); }
            finally { casovac.Dispose(); }
            return zpravy;
        }

        /// <summary>
        /// A level with the start at 1,1, the goal at cilX, cilY (1-based) and the given PLAN rows.
        /// </summary>
        public static string Uroven(int energie, int cilX, int cilY, params string[] plan)
        {
            return JsonConvert.SerializeObject(new
            {
                SIRKA = plan[0].Split(',').Length,
                VYSKA = plan.Length,
                START = new { X = 1, Y = 1, E = energie },
                CIL = new { X = cilX, Y = cilY },
                PLAN = plan
            });
        }
    }

    /// <summary>
    /// The main window as a user drives it: keys go through its own KeyDown and buttons are
    /// clicked. Levels are loaded through the "Načíst JSON" dialog.
    /// </summary>
    class TestovaciOkno : Form1
    {
        public TestovaciOkno()
        {
            Show();
        }

        public string Energie => Controls["energieLabel"].Text;

        public List<string> Klikni(string tlacitko)
        {
            return Okna.Zachyt(() => ((Button)Controls[tlacitko]).PerformClick());
        }

        public List<string> Nacti(string json)
        {
            Okna.Soubor = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(Okna.Soubor, json);
            return Klikni("nacistBtn");
        }

        public List<string> Klavesy(string klavesy)
        {
            return Okna.Zachyt(() =>
            {
                foreach (char klavesa in klavesy) OnKeyDown(new KeyEventArgs((Keys)klavesa));
            });
        }
    }
}
