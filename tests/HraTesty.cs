/*
 * Tests drive the game as a player would: TestovaciOkno loads each level through the load button
 * and its file dialog, sends keys to KeyDown and clicks buttons, while Okna.Zachyt closes each
 * message box and returns it as "caption: text". The assertions compare those messages and the
 * energy label. Levels come from priklad.json or from Okna.Uroven, which always puts the start at
 * the top-left cell and takes the goal 1-based. Two tests build Hra directly from the same JSON so
 * they can check drawing and winning without the window.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace soutez_102.Tests
{
    public class HraTesty
    {
        [Fact]
        public void StartOtevreOknoSPlatnemEnergiiAShestiTlacitky()
        {
            Control[] ovladace = null;
            // The tick fires only while a message loop runs, which here is during Main. It reads
            // the window's controls and then closes the window so that Main can return.
            Timer casovac = new Timer { Interval = 50 };
            casovac.Tick += (s, e) =>
            {
                casovac.Stop();
                Form1 okno = Application.OpenForms.OfType<Form1>().Single();
                ovladace = okno.Controls.Cast<Control>().ToArray();
                okno.Close();
            };
            casovac.Start();
            // Main is found by reflection because it is non-public, and the null argument array
            // works only because Main takes no parameters.
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            Assert.IsType<PictureBox>(ovladace.Single(c => c.Name == "canvas"));
            Assert.IsType<Label>(ovladace.Single(c => c.Name == "energieLabel"));
            // ButtonBase also counts checkable controls such as safeBtn, not only plain buttons.
            Assert.Equal(6, ovladace.OfType<ButtonBase>().Count());
        }

        [Fact]
        public void NacteniPrikladuNastaviEnergiiZeStartu()
        {
            using (TestovaciOkno okno = new TestovaciOkno())
            {
                Assert.Empty(okno.Nacti(File.ReadAllText("priklad.json")));
                Assert.Equal("8", okno.Energie);
            }
        }

        [Fact]
        public void NevalidniSouborHlasiChybuAPonechaPredchoziHru()
        {
            using (TestovaciOkno okno = new TestovaciOkno())
            {
                // This level has energy 5 on a 3×1 row of empty cells. After the failed load, one
                // step right costs 1 and leaves 4, which shows this earlier level is still in
                // play.
                okno.Nacti(Okna.Uroven(5, 3, 1, "V0,V0,V0"));
                Assert.Equal(new[] { "Chyba: Nevalidní soubor, zkuste prosím jiný." }, okno.Nacti("toto není úroveň"));
                okno.Klavesy("D");
                Assert.Equal("4", okno.Energie);
            }
        }

        [Fact]
        public void NeznamyKodAKratkyRadekSeNahlasiAPolickaZustanouPrazdna()
        {
            using (TestovaciOkno okno = new TestovaciOkno())
            {
                // Row one holds the unknown code Q0, and row two has one cell where the width asks
                // for three.
                string json = "{SIRKA: 3, VYSKA: 3, START: {X: 1, Y: 1, E: 5}, CIL: {X: 1, Y: 3}, PLAN: ['V0,Q0,V0', 'V0']}";
                var zpravy = okno.Nacti(json);
                Assert.Equal(3, zpravy.Count);
                Assert.Equal("Chyba: Neznámý typ políčka", zpravy[0]);
                Assert.All(zpravy, z => Assert.StartsWith("Chyba: ", z));
                Assert.Equal("5", okno.Energie);

                // The cells the rows could not give are empty, so each step costs just 1.
                Assert.Empty(okno.Klavesy("DDSS"));
                // Four steps at 1 each take the energy from 5 to 1: right over Q0, right again,
                // then down twice through the missing cells. Energy 1 is not yet a loss.
                Assert.Equal("1", okno.Energie);
            }
        }

        [Fact]
        public void VykresleniBarviPolickaACislaCilAHrace()
        {
            // The plan is V0, J3, Z0 on top and B2, Z2, V0 below, with the goal on the Z2 cell and
            // the player on the top-left cell.
            Hra hra = new Hra(JsonConvert.DeserializeObject<HerniPlanData>(Okna.Uroven(5, 3, 2, "V0,J3,Z0", "B2,Z2,V0")));
            Bitmap obrazek = new Bitmap(537, 537);
            using (Graphics g = Graphics.FromImage(obrazek)) hra.Vykresli(g);

            // 537 / 3 = 179 px a cell; the digit sits at the top left, so colours are read lower.
            Color Barva(int x, int y) => obrazek.GetPixel(179 * x + 170, 179 * y + 170);
            // Under Color's equality, named colours such as Color.Green never equal a pixel's
            // unnamed colour, so those checks compare by ToArgb.
            Assert.Equal(Color.FromArgb(255, 215, 0), Barva(0, 0));
            Assert.Equal(Color.Green.ToArgb(), Barva(1, 0).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), Barva(2, 0).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), Barva(0, 1).ToArgb());
            Assert.Equal(Color.FromArgb(30, 144, 255), Barva(2, 1));

            // The strength of the impassable wall is drawn in white as ∞.
            bool maText = Enumerable.Range(358, 179).Any(x => Enumerable.Range(0, 179).Any(y => obrazek.GetPixel(x, y).ToArgb() == Color.White.ToArgb()));
            Assert.True(maText);
        }

        [Fact]
        public void OkrajANekonecnaZedBlokujiZdarmaKrokStojiJednu()
        {
            using (TestovaciOkno okno = new TestovaciOkno())
            {
                // Moving up or left hits the border and moving right hits the Z0 wall, and all
                // three are free. Only the step down into an empty cell costs 1.
                okno.Nacti(Okna.Uroven(5, 2, 2, "V0,Z0", "V0,V0"));
                okno.Klavesy("WAD");
                Assert.Equal("5", okno.Energie);
                okno.Klavesy("S");
                Assert.Equal("4", okno.Energie);
            }
        }

        // Food adds its strength and disappears; a wall charges on every entry and stays.
        [Theory]
        [InlineData("J3", 5, "7", "5")]
        [InlineData("Z2", 9, "6", "2")]
        public void PolickoPriVstupuAPriNavratu(string policko, int energie, string poVstupu, string poNavratu)
        {
            using (TestovaciOkno okno = new TestovaciOkno())
            {
                // For food J3 from 5, entering gives 5 − 1 + 3 = 7, and going left and back over
                // the now empty cell gives 5. For wall Z2 from 9, entering gives 9 − 1 − 2 = 6,
                // and it charges 3 again on return, ending at 2.
                okno.Nacti(Okna.Uroven(energie, 2, 2, "V0," + policko, "V0,V0"));
                okno.Klavesy("D");
                Assert.Equal(poVstupu, okno.Energie);
                okno.Klavesy("AD");
                Assert.Equal(poNavratu, okno.Energie);
            }
        }

        [Fact]
        public void BombaStrhneAZmiziANulovaZabije()
        {
            using (TestovaciOkno okno = new TestovaciOkno())
            {
                // Entering B2 costs 1 + 2, taking 9 to 6. Once the bomb is gone, the round trip
                // costs 2 and leaves 4, and the B0 bomb then ends the game.
                okno.Nacti(Okna.Uroven(9, 3, 2, "V0,B2,B0", "V0,V0,V0"));
                okno.Klavesy("D");
                Assert.Equal("6", okno.Energie);
                okno.Klavesy("AD");
                Assert.Equal("4", okno.Energie);
                Assert.Equal(new[] { "Bohužel: Prohráli jste!" }, okno.Klavesy("D"));
            }
        }

        [Fact]
        public void KonecEnergieMimoCilProhraAKlavesyPakNicNedelaji()
        {
            using (TestovaciOkno okno = new TestovaciOkno())
            {
                okno.Nacti(Okna.Uroven(1, 3, 1, "V0,V0,V0"));
                Assert.Equal(new[] { "Bohužel: Prohráli jste!" }, okno.Klavesy("D"));
                Assert.Empty(okno.Klavesy("DA"));
                Assert.Equal("0", okno.Energie);
            }
        }

        [Fact]
        public void CilSPosledniEnergiiJeJenVyhra()
        {
            Hra hra = new Hra(JsonConvert.DeserializeObject<HerniPlanData>(Okna.Uroven(1, 2, 1, "V0,V0")));
            // Protection lets the last energy take the player onto the goal.
            hra.ModOchrany = true;
            // ProcesPoTahu reports through a message box, so it runs inside Zachyt, which collects
            // the message and closes the box.
            var zpravy = Okna.Zachyt(() =>
            {
                if (hra.Pohyb(SmerPohybu.DOPRAVA)) hra.ProcesPoTahu();
            });
            Assert.Equal(new[] { "Gratuluji: Vyhráli jste!" }, zpravy);
            Assert.Equal(StavHry.VYHRA, hra.Stav);
        }

        [Fact]
        public void ModOchranyOdmitneSmrtelnyTahZdarmaANovaHraHoPrevezme()
        {
            using (TestovaciOkno okno = new TestovaciOkno())
            {
                // The box is ticked before loading, so the loaded game runs in protection mode.
                // Entering B2 with 3 energy would cost 1 + 2 and leave 0, so the step is refused
                // and nothing is charged.
                okno.safeBtn.Checked = true;
                okno.Nacti(Okna.Uroven(3, 2, 2, "V0,B2", "V0,V0"));
                Assert.Empty(okno.Klavesy("D"));
                Assert.Equal("3", okno.Energie);

                okno.safeBtn.Checked = false;
                Assert.Equal(new[] { "Bohužel: Prohráli jste!" }, okno.Klavesy("D"));
            }
        }

        [Fact]
        public void RestartVratiJidloBombyStartAEnergii()
        {
            using (TestovaciOkno okno = new TestovaciOkno())
            {
                okno.Nacti(Okna.Uroven(2, 3, 2, "V0,J3,B2", "V0,V0,V0"));
                // Stepping right into J3 gives 2 − 1 + 3 = 4, stepping into B2 gives 1, and
                // stepping back onto the eaten food leaves 0 away from the goal.
                Assert.Equal(new[] { "Bohužel: Prohráli jste!" }, okno.Klavesy("DDA"));

                okno.Klikni("restartBtn");
                Assert.Equal("2", okno.Energie);
                // The same two steps end at 1 again only if the food, the bomb and the start
                // energy of 2 are all restored.
                okno.Klavesy("DD");
                Assert.Equal("1", okno.Energie);
            }
        }

        [Fact]
        public void UmelaInteligenceVyresiPriklad()
        {
            using (TestovaciOkno okno = new TestovaciOkno())
            {
                okno.Nacti(File.ReadAllText("priklad.json"));
                // These boxes have an empty caption, so the text follows a bare ": ". The solved
                // path leaves 2 of the 8 start energy.
                Assert.Equal(new[] { ": Start", ": Vyřešeno, délka cesty: 7" }, okno.Klikni("AIbtn"));
                Assert.Equal("2", okno.Energie);
            }
        }

        [Fact]
        public void UmelaInteligenceBezCestyKonciGameOver()
        {
            using (TestovaciOkno okno = new TestovaciOkno())
            {
                okno.Nacti(Okna.Uroven(9, 4, 1, "V0,Z2,Z0,V0"));
                // The goal lies beyond the Z0 wall, so no path exists.
                Assert.Equal(new[] { ": Start", ": Game Over" }, okno.Klikni("AIbtn"));
                // Only the wall of 2 was entered: the refused steps after it cost nothing.
                Assert.Equal("6", okno.Energie);
            }
        }

        [Theory]
        [InlineData("pravidlaBtn", "Pravidla")]
        [InlineData("ovladaniBtn", "Ovládání")]
        public void TlacitkoUkazeOknoSTitulkem(string tlacitko, string titulek)
        {
            using (TestovaciOkno okno = new TestovaciOkno())
            {
                // Each button shows exactly one box, and that box's caption is the window title.
                Assert.StartsWith(titulek + ": ", okno.Klikni(tlacitko).Single());
            }
        }
    }
}
