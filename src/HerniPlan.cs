/*
 * Live board state built from the JSON data: size, player and goal positions, energy and the grid
 * of cells. The constructor turns the one-based start and goal into zero-based positions and
 * parses each row string into Policko cells.
 */
using System;
using System.Windows.Forms;

namespace soutez_102
{
    class HerniPlan
    {
        public int Sirka;
        public int Vyska;
        public Souradnice SouradnicePacmana;
        public int Energie;
        public Souradnice SouradniceCile;
        public Policko[,] Plan;
        public bool ModOchrany = false;

        public HerniPlan(HerniPlanData data)
        {
            Sirka = data.SIRKA;
            Vyska = data.VYSKA;
            // New Souradnice objects keep player moves from changing the loaded data, which
            // Restart builds from again. Example: START X=1, Y=1 becomes (0, 0).
            SouradnicePacmana = new Souradnice(data.START.X-1, data.START.Y-1);
            Energie = data.START.E;
            SouradniceCile = new Souradnice(data.CIL.X-1, data.CIL.Y-1);
            Plan = NaformatujPlan(data.PLAN);
        }

        /// <summary>
        /// Row y is split on commas and cell x takes the x-th token. A row that fails, because it
        /// is missing, too short or holds a bad token, is reported, and the loop goes on to the
        /// next row.
        /// </summary>
        public Policko[,] NaformatujPlan(string[] data)
        {
            Policko[,] plan = new Policko[Sirka, Vyska];

            for (int y = 0; y < Vyska; y++)
            {
                try
                {
                    string[] radek = data[y].Split(',');
                    for (int x = 0; x < Sirka; x++)
                    {
                        plan[x, y] = VratPolickoPodleStringu(radek[x]);
                    }
                }catch(Exception e)
                {
                    MessageBox.Show(e.Message, "Chyba");
                    // Cells the row could not give stay empty, so the board can still be drawn.
                    for (int x = 0; x < Sirka; x++) plan[x, y] = plan[x, y] ?? new Policko();
                }
            }

            return plan;
        }

        public Policko VratPolickoPodleStringu(string data)
        {
            Policko policko = new Policko(TypPolicka.PRAZDNE);

            // The first character picks the type. The next one, if present, is read as a
            // single-digit strength, and a non-digit leaves 0 because TryParse sets its output to
            // 0 on failure. Example: "Z3" is a wall of strength 3 and "V" an empty cell.
            switch (data[0])
            {
                case 'V':
                    policko.Typ = TypPolicka.PRAZDNE;
                    break;
                case 'J':
                    policko.Typ = TypPolicka.JIDLO;
                    break;
                case 'Z':
                    policko.Typ = TypPolicka.ZED;
                    break;
                case 'B':
                    policko.Typ = TypPolicka.BOMBA;
                    break;
                default:
                    throw new Exception("Neznámý typ políčka");
            }

            if (data.Length > 1)
            {
                int.TryParse(data[1].ToString(), out int results);
                policko.SilaPolicka = results;
            }

            return policko;
        }
    }
}
