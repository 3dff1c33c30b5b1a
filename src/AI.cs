/*
 * Greedy solver that plays the loaded level by itself and moves the shared game plan step by step
 * toward the goal. The constructor starts the solve at once on the calling thread. Each pass
 * collects the directions that bring the player closer to the goal on either axis and tries them
 * in turn. A step is taken only if it stays on the board and ZabilByMneTahNa predicts survival; an
 * accepted step costs one energy, then ProcesPoTahu applies the entered cell and the canvas is
 * repainted. The loop ends at the goal, at zero energy, or after a pass with no step taken.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace soutez_102
{
    class AI
    {
        /// <summary>
        /// This is the same HerniPlan object the game holds, so every move and eaten cell here
        /// changes the game's board directly; the game's state value is never touched.
        /// </summary>
        private HerniPlan _PlanHry;
        private PictureBox _Canvas;

        /// <summary>
        /// Construction alone runs the whole solve before returning, so there is no separate start
        /// call.
        /// </summary>
        public AI(HerniPlan plan, PictureBox canvas)
        {
            _PlanHry = plan;
            _Canvas = canvas;
            ZkusVyresit();
        }

        private void ZkusVyresit()
        {
            MessageBox.Show("Start");
            int tahy = 0;
            bool zaseklSe = false;
            //Pokud nejsem v cili, mam alespon 1 energii na dalsi tah a nejsem zaseknuty, zacinam hledat cestu
            while (!JeVCili() && _PlanHry.Energie > 0 && !zaseklSe)
            {
                // This move count is compared after the pass to tell whether any step succeeded.
                int tahyPredPruchodem = tahy;
                List<SmerPohybu> smery = new List<SmerPohybu>();
                Souradnice s_cil = ZiskejSouradniceCile();
                Souradnice s_pacman = ZiskejSouradnicePacmana();


                // At most one horizontal and one vertical direction are added, horizontal first.
                // Example: goal (5, 2) and player (3, 4) give DOPRAVA then NAHORU. The list is
                // built once per pass, and that still works because each step changes only one
                // axis.
                if (s_cil.X < s_pacman.X) smery.Add(SmerPohybu.DOLEVA);
                if (s_cil.X > s_pacman.X) smery.Add(SmerPohybu.DOPRAVA);
                if (s_cil.Y < s_pacman.Y) smery.Add(SmerPohybu.NAHORU);
                if (s_cil.Y > s_pacman.Y) smery.Add(SmerPohybu.DOLU);

                foreach (SmerPohybu smer in smery)
                {
                    // A fresh copy is needed here. Souradnice is a class and the move below
                    // changes the player's object in place, so a kept reference would always equal
                    // the new position.
                    Souradnice predTahem = new Souradnice(ZiskejSouradnicePacmana().X, ZiskejSouradnicePacmana().Y);
                    switch (smer)
                    {
                        case SmerPohybu.NAHORU:
                            // Each case checks the board edge and the survival forecast for the
                            // target cell; a strength-0 wall is refused here because the forecast
                            // treats it as fatal.
                            if (ZiskejSouradnicePacmana().Y > 0 &&
                                !ZabilByMneTahNa(_PlanHry.SouradnicePacmana.X, _PlanHry.SouradnicePacmana.Y - 1))
                            {
                                _PlanHry.SouradnicePacmana.Y--;
                            }

                            break;

                        case SmerPohybu.DOLU:
                            if (ZiskejSouradnicePacmana().Y < _PlanHry.Vyska - 1 &&
                                !ZabilByMneTahNa(_PlanHry.SouradnicePacmana.X, _PlanHry.SouradnicePacmana.Y + 1))
                            {
                                _PlanHry.SouradnicePacmana.Y++;
                            }

                            break;

                        case SmerPohybu.DOLEVA:
                            if (ZiskejSouradnicePacmana().X > 0 &&
                                !ZabilByMneTahNa(_PlanHry.SouradnicePacmana.X - 1, _PlanHry.SouradnicePacmana.Y))
                            {
                                _PlanHry.SouradnicePacmana.X--;
                            }

                            break;

                        case SmerPohybu.DOPRAVA:
                            if (ZiskejSouradnicePacmana().X < _PlanHry.Sirka - 1 &&
                                !ZabilByMneTahNa(_PlanHry.SouradnicePacmana.X + 1, _PlanHry.SouradnicePacmana.Y))
                            {
                                _PlanHry.SouradnicePacmana.X++;
                            }

                            break;
                    }
                    // A refused step leaves the player in place, so it costs nothing and is not
                    // counted.
                    if (predTahem.X == ZiskejSouradnicePacmana().X && predTahem.Y == ZiskejSouradnicePacmana().Y) continue;
                    //Odectu energii za tah
                    tahy++;
                    // The step cost is paid before ProcesPoTahu runs, so that method sees energy
                    // already lowered by one.
                    _PlanHry.Energie--;
                    //Zkontroluji policko pod Pacmanem
                    ProcesPoTahu();
                    // Refresh repaints at once, which shows each step while this loop holds the
                    // thread.
                    _Canvas.Refresh();
                }

                // When every step of a pass was refused, nothing changes any more, so the solve ends.
                zaseklSe = tahy == tahyPredPruchodem;
                // This covers a pass that ends off the goal with no energy left or with no step
                // taken; the while condition then stops the loop.
                if ((_PlanHry.Energie <= 0 || zaseklSe) && !JeVCili())
                    MessageBox.Show("Game Over");

                if (JeVCili())
                {
                    // Only moves actually made are counted, so this is the path length from where
                    // the solve began.
                    MessageBox.Show($"Vyřešeno, délka cesty: {tahy}");
                }
            }
        }

        /// <summary>
        /// On the goal with energy 0 or more nothing happens, so the goal cell's contents are
        /// ignored. Otherwise food adds its strength and is eaten, and a wall subtracts its
        /// strength and stays. A bomb subtracts its strength, or sets energy to -1 at strength 0,
        /// and is removed. Example: energy 4 after the step onto food of 3 gives 7.
        /// </summary>
        public void ProcesPoTahu()
        {
            if (JeVCili() && _PlanHry.Energie >= 0)
            {
            }
            else
            {
                Policko policko = ZiskejPolicko(ZiskejSouradnicePacmana());
                switch (policko.Typ)
                {
                    case TypPolicka.JIDLO:
                        _PlanHry.Energie += policko.SilaPolicka;
                        ZmenPolickoNaPrazdne(ZiskejSouradnicePacmana());
                        break;
                    case TypPolicka.ZED:
                        _PlanHry.Energie -= policko.SilaPolicka;
                        break;
                    case TypPolicka.BOMBA:
                        if (policko.SilaPolicka == 0) _PlanHry.Energie = -1;
                        else _PlanHry.Energie -= policko.SilaPolicka;
                        ZmenPolickoNaPrazdne(ZiskejSouradnicePacmana());
                        break;
                }
            }
        }

        /// <summary>
        /// Fields are compared because the two positions are separate Souradnice objects.
        /// </summary>
        private bool JeVCili()
        {
            Souradnice cil = ZiskejSouradniceCile();
            Souradnice pozice = ZiskejSouradnicePacmana();
            return cil.X == pozice.X && cil.Y == pozice.Y;
        }

        private Policko ZiskejPolicko(Souradnice souradnice)
        {
            return _PlanHry.Plan[souradnice.X, souradnice.Y];
        }

        private void ZmenPolickoNaPrazdne(Souradnice souradnice)
        {
            _PlanHry.Plan[souradnice.X, souradnice.Y] = new Policko(TypPolicka.PRAZDNE);
        }

        private Policko ZiskejPolicko(int x, int y)
        {
            return _PlanHry.Plan[x, y];
        }

        private Souradnice ZiskejSouradnicePacmana()
        {
            return _PlanHry.SouradnicePacmana;
        }

        private Souradnice ZiskejSouradniceCile()
        {
            return _PlanHry.SouradniceCile;
        }

        private bool JePolickoNekonecnaZed(int x, int y)
        {
            Policko policko = ZiskejPolicko(x, y);
            return policko.Typ == TypPolicka.ZED && policko.SilaPolicka == 0;
        }

        /// <summary>
        /// Forecasts the energy after stepping onto (x, y): one for the step, plus the cell effect.
        /// Returns true when the result would drop below zero, or reach zero off the goal. Strength-0
        /// walls and bombs always count as fatal, which is how the solver avoids impassable walls.
        /// Example: energy 2 with a bomb of 3 gives 2 - 1 - 3 = -2, so true. Energy 4 with food of 3
        /// gives 6.
        /// </summary>
        private bool ZabilByMneTahNa(int x, int y)
        {
            int novaEnergie = _PlanHry.Energie - 1;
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
