/*
 * Main window that loads a level from a JSON file into a Hra game and routes user input to it.
 * Loading builds a new game from the deserialized data. Keys W, S, A and D move the player, and
 * after a real move the turn is processed. Every change is followed by a canvas repaint, whose
 * handler draws the board and updates the energy label. The protection toggle and the solver
 * button act on the current game and do nothing until a level has loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO;

namespace soutez_102
{
    public partial class Form1 : Form
    {
        Hra _Hra;
        public Form1()
        {
            InitializeComponent();
        }

        private void NacistBtn_Click(object sender, EventArgs e)
        {
            string fileContent = string.Empty;
            string filePath = string.Empty;

            // A failure while reading, deserializing or building the game lands in the catch
            // below, and the previously loaded game stays because _Hra is assigned only after the
            // new game is built.
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = "json files (*.json)|*.json|All files (*.*)|*.*";
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = true;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        filePath = openFileDialog.FileName;

                        var fileStream = openFileDialog.OpenFile();

                        using (StreamReader reader = new StreamReader(fileStream))
                        {
                            fileContent = reader.ReadToEnd();
                        }

                        HerniPlanData planData = JsonConvert.DeserializeObject<HerniPlanData>(fileContent);
                        _Hra = new Hra(planData);
                        // Each new game starts with its own protection flag, so the toggle's
                        // current state is copied in.
                        _Hra.ModOchrany = safeBtn.Checked;
                        canvas.Refresh();
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Nevalidní soubor, zkuste prosím jiný.", "Chyba");
            }
        }

        private void Canvas_Paint(object sender, PaintEventArgs e)
        {
            if (_Hra != null)
            {
                // The energy label is updated only while painting, so every state change relies on
                // the Refresh that follows it.
                energieLabel.Text = _Hra.PlanHry.Energie.ToString();   
                _Hra.Vykresli(e.Graphics);
            }
        }

        private void RestartBtn_Click(object sender, EventArgs e)
        {
            if (_Hra == null) return;
            _Hra.Restart();
            canvas.Refresh();
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are ignored after a win or loss until Restart sets the state back; KeyPreview
            // on the form lets these keys arrive even while a button has focus.
            if(_Hra != null && _Hra.Stav == StavHry.NORMALNI)
            {
                Boolean posunulSe = false;
                switch (e.KeyCode)
                {
                    case Keys.W:
                        posunulSe = _Hra.Pohyb(SmerPohybu.NAHORU);
                        break;
                    case Keys.S:
                        posunulSe = _Hra.Pohyb(SmerPohybu.DOLU);
                        break;
                    case Keys.A:
                        posunulSe = _Hra.Pohyb(SmerPohybu.DOLEVA);
                        break;
                    case Keys.D:
                        posunulSe = _Hra.Pohyb(SmerPohybu.DOPRAVA);
                        break;
                }

                // A refused move costs nothing, because ProcesPoTahu, which deducts the step, runs
                // only after a real move.
                if (posunulSe)
                {
                    _Hra.ProcesPoTahu();
                    canvas.Refresh();
                }
            }
        }

        private void SafeBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (_Hra != null)
            {
                _Hra.ModOchrany = safeBtn.Checked;
            }
        }

        private void AIbtn_Click(object sender, EventArgs e)
        {
            if (_Hra != null)
            {
                // The solver does all its work in its constructor, so the instance is not kept; it
                // changes the game's plan directly.
                new AI(_Hra.PlanHry, canvas);
            }
        }

        private void PravidlaBtn_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Upravený Pac-Man je tahová hra. Pac-Man začíná na své počáteční pozici s\u00A0počátečním množstvím energetických jednotek a jeho úkolem je projít bludištěm do cíle. V\u00A0každém tahu se pohne vodorovně nebo svisle o\u00A0jedno políčko, což ho stojí 1 energetickou jednotku a pak se provede efekt políčka, na které Pac-Man vstoupil. Pokud i\u00A0poté má Pac-Man stále alespoň 1 energii, tak následuje další tah.  Pokud ale má Pac-Man poté 0 nebo méně energie, není-li v cíli, hra končí neúspěchem.", "Pravidla");
        }

        private void OvladaniBtn_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Ovládání pomocí WSAD", "Ovládání");
        }
    }
}
