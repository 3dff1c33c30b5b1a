/*
 * Game session for one loaded level. It keeps the original data for restarts, the live HerniPlan,
 * the win or loss state and the protection flag, and it draws the board. A player move goes
 * through Pohyb, which only changes the position. The caller must then call ProcesPoTahu to pay
 * the step, apply the cell and decide win or loss. Drawing scales every cell so the larger board
 * side fills the canvas.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace soutez_102
{
    /// <summary>
    /// The form accepts key moves only in NORMALNI; ProcesPoTahu sets VYHRA or GAME_OVER.
    /// </summary>
    internal enum StavHry
    {
        NENACTENA, NORMALNI, GAME_OVER, VYHRA
    }
    class Hra : Form1
    {
        public HerniPlanData PlanNaZacatku;
        public HerniPlan PlanHry;
        public StavHry Stav;
        public Boolean ModOchrany;
        private float _VelikostPolicka = 20f;
        private float _VelikostFontu = 15f;
        
        public Hra(HerniPlanData plan)
        {
            PlanNaZacatku = plan;
            PlanHry = new HerniPlan(PlanNaZacatku);

            // 537 is the canvas width and height in the form layout. Example: a 10 by 15 board
            // gives 537 / 15 = 35.8 pixels per cell and a font size of 0.35 × 35.8 ≈ 12.5.
            _VelikostPolicka = 537f / Math.Max(PlanHry.Vyska, PlanHry.Sirka);
            _VelikostFontu = 0.35f * _VelikostPolicka;

            Stav = StavHry.NORMALNI;
        }

        /// <summary>
        /// Each cell is painted as its background color, then its image, then its strength as text,
        /// with strength 0 or below written as ∞. The goal and the player are drawn last so they
        /// cover the cell under them, with the player on top.
        /// </summary>
        public void Vykresli(Graphics g)
        {
            for (int x=0; x < PlanHry.Sirka; x++)
            {
                for (int y=0; y < PlanHry.Vyska; y++)
                {
                    float newX = _VelikostPolicka * x;
                    float newY = _VelikostPolicka * y;

                    Policko policko = ZiskejPolicko(x, y);
                    g.FillRectangle(policko.ZiskejBarvu(), newX, newY, _VelikostPolicka, _VelikostPolicka);

                    // Each image is loaded anew, so it is released once drawn.
                    using (Image obrazek = policko.ZiskejObrazek())
                    if(obrazek != null)
                    {
                        g.DrawImage(obrazek, newX, newY, _VelikostPolicka, _VelikostPolicka);                        
                    }

                    if(policko.Typ != TypPolicka.PRAZDNE)
                    {
                        String silaPolicka = policko.SilaPolicka > 0 ? policko.SilaPolicka.ToString() : "∞";
                        using (Font font = new Font(FontFamily.GenericSansSerif, _VelikostFontu))
                        g.DrawString(silaPolicka, font, policko.ZiskejBarvuTextu(), newX + _VelikostFontu / 2, newY + _VelikostFontu / 2);
                    }
                }
            }
            // The image paths are relative, so the img folder is looked up from the working
            // directory.
            using (Image cil = Image.FromFile("img/finish32.png"))
            g.DrawImage(cil, _VelikostPolicka*PlanHry.SouradniceCile.X, _VelikostPolicka * PlanHry.SouradniceCile.Y, _VelikostPolicka, _VelikostPolicka);
            
            using (Image pacman = Image.FromFile("img/pacman.png"))
            g.DrawImage(pacman, _VelikostPolicka * ZiskejSouradnicePacmana().X, _VelikostPolicka * ZiskejSouradnicePacmana().Y, _VelikostPolicka, _VelikostPolicka);
        }

        /// <summary>
        /// Rebuilding from the stored data brings back eaten food and bombs and the starting
        /// energy; the protection flag is kept.
        /// </summary>
        public void Restart()
        {
            PlanHry = new HerniPlan(PlanNaZacatku);
            Stav = StavHry.NORMALNI;
        }

        /// <summary>
        /// Returns true only if the position changed. Board edges and strength-0 walls always
        /// block. With ModOchrany on, a step that ZabilByMneTahNa predicts as fatal is also
        /// refused. No energy is spent in any of these cases.
        /// </summary>
        public Boolean Pohyb(SmerPohybu smer)
        {
            bool posunulSe = false;
            switch (smer)
            {
                case SmerPohybu.NAHORU:
                    if (ZiskejSouradnicePacmana().Y > 0 && !JePolickoNekonecnaZed(PlanHry.SouradnicePacmana.X, PlanHry.SouradnicePacmana.Y - 1))
                    {
                        if (ModOchrany && ZabilByMneTahNa(PlanHry.SouradnicePacmana.X, PlanHry.SouradnicePacmana.Y - 1))
                            return false;
                        PlanHry.SouradnicePacmana.Y--;
                        posunulSe = true;
                    }

                    break;
                case SmerPohybu.DOLU:
                    if (ZiskejSouradnicePacmana().Y < PlanHry.Vyska - 1 && !JePolickoNekonecnaZed(PlanHry.SouradnicePacmana.X, PlanHry.SouradnicePacmana.Y + 1))
                    {
                        if (ModOchrany && ZabilByMneTahNa(PlanHry.SouradnicePacmana.X, PlanHry.SouradnicePacmana.Y + 1))
                            return false;
                        PlanHry.SouradnicePacmana.Y++;
                        posunulSe = true;
                    }
                    break;
                case SmerPohybu.DOLEVA:
                    if (ZiskejSouradnicePacmana().X > 0 && !JePolickoNekonecnaZed(PlanHry.SouradnicePacmana.X-1, PlanHry.SouradnicePacmana.Y))
                    {
                        if (ModOchrany && ZabilByMneTahNa(PlanHry.SouradnicePacmana.X - 1, PlanHry.SouradnicePacmana.Y))
                            return false;
                        PlanHry.SouradnicePacmana.X--;
                        posunulSe = true;
                    }
                    break;
                case SmerPohybu.DOPRAVA:
                    if (ZiskejSouradnicePacmana().X < PlanHry.Sirka - 1 && !JePolickoNekonecnaZed(PlanHry.SouradnicePacmana.X + 1, PlanHry.SouradnicePacmana.Y))
                    {
                        if (ModOchrany && ZabilByMneTahNa(PlanHry.SouradnicePacmana.X + 1, PlanHry.SouradnicePacmana.Y))
                            return false;
                        PlanHry.SouradnicePacmana.X++;
                        posunulSe = true;
                    }
                    break;
            }

            return posunulSe;
        }

        /// <summary>
        /// Call this only after a successful Pohyb. The step cost comes first, so arriving on the
        /// goal with energy still 0 or more wins and the goal cell's contents are skipped.
        /// Otherwise food adds its strength and is eaten. A wall subtracts its strength and stays,
        /// so each entry costs again. A bomb subtracts its strength, or drops energy to -1 at
        /// strength 0, and is removed. Example: energy 1 stepping onto the goal gives 0, which
        /// wins.
        /// </summary>
        public void ProcesPoTahu()
        {
            PlanHry.Energie--;
            if (JeVCili() && PlanHry.Energie >= 0)
            {
                Stav = StavHry.VYHRA;
                MessageBox.Show("Vyhráli jste!", "Gratuluji"); 
            }
            else
            {
                Policko policko = ZiskejPolicko(ZiskejSouradnicePacmana());
                switch (policko.Typ)
                {
                    case TypPolicka.JIDLO:
                        PlanHry.Energie += policko.SilaPolicka;
                        ZmenPolickoNaPrazdne(ZiskejSouradnicePacmana());
                        break;
                    case TypPolicka.ZED:
                        PlanHry.Energie -= policko.SilaPolicka;
                        break;
                    case TypPolicka.BOMBA:
                        if (policko.SilaPolicka == 0) PlanHry.Energie = -1;
                        else PlanHry.Energie -= policko.SilaPolicka;
                        ZmenPolickoNaPrazdne(ZiskejSouradnicePacmana());
                        break;
                }
            }

            // Unless the goal was reached, 0 or less ends the game. Example: energy 3 entering a
            // wall of strength 2 gives 3 - 1 - 2 = 0.
            if (Stav != StavHry.VYHRA && PlanHry.Energie <= 0)
            {
                Stav = StavHry.GAME_OVER;
                MessageBox.Show("Prohráli jste!", "Bohužel"); 
            }
        }

        private Boolean JeVCili()
        {
            Souradnice cil = ZiskejSouradniceCile();
            Souradnice pozice = ZiskejSouradnicePacmana();
            return (cil.X == pozice.X && cil.Y == pozice.Y);
        }

        private Policko ZiskejPolicko(Souradnice souradnice)
        {
            return PlanHry.Plan[souradnice.X, souradnice.Y];
        }

        private void ZmenPolickoNaPrazdne(Souradnice souradnice)
        {
            PlanHry.Plan[souradnice.X, souradnice.Y] = new Policko(TypPolicka.PRAZDNE);
        }

        private Policko ZiskejPolicko(int x, int y)
        {
            // The board is indexed [x, y], column first; out-of-range values throw, so callers
            // check the board edges first.
            return PlanHry.Plan[x, y];
        }

        private Souradnice ZiskejSouradnicePacmana()
        {
            return PlanHry.SouradnicePacmana;
        }

        private Souradnice ZiskejSouradniceCile()
        {
            return PlanHry.SouradniceCile;
        }

        /// <summary>
        /// Strength-0 walls cannot be entered: Pohyb never steps onto them, and they are drawn with
        /// ∞.
        /// </summary>
        private Boolean JePolickoNekonecnaZed(int x, int y)
        {
            Policko policko = ZiskejPolicko(x, y);
            return policko.Typ == TypPolicka.ZED && policko.SilaPolicka == 0;
        }

        /// <summary>
        /// Same forecast as the solver uses: one for the step plus the cell effect, true below
        /// zero or at zero off the goal. Strength-0 walls and bombs always count as fatal.
        /// </summary>
        private Boolean ZabilByMneTahNa(int x, int y)
        {
            int novaEnergie = PlanHry.Energie - 1;
            Policko policko = ZiskejPolicko(x, y);
            switch (policko.Typ)
            {
                case TypPolicka.JIDLO:
                    novaEnergie += policko.SilaPolicka;
                    break;
                case TypPolicka.ZED:
                    if (policko.SilaPolicka == 0) novaEnergie = -1;
                    else novaEnergie -= policko.SilaPolicka;
                    break;
                case TypPolicka.BOMBA:
                    if (policko.SilaPolicka == 0) novaEnergie = -1;
                    else novaEnergie -= policko.SilaPolicka;
                    break;
            }

            // Off the goal the game ends at 0 too, while on the goal 0 still wins.
            if (novaEnergie < 0 || novaEnergie == 0 && !(x == ZiskejSouradniceCile().X && y == ZiskejSouradniceCile().Y)) return true;
            return false;
        }
    }
}
