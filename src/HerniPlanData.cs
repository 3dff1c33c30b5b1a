/*
 * Deserialized JSON level: board size, start, goal and comma-separated plan rows.
 */
namespace soutez_102
{
    class HerniPlanData
    {
        public int SIRKA;
        public int VYSKA;
        public SouradniceStartData START;
        public Souradnice CIL;
        public string[] PLAN;
    }
}
