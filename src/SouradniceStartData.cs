/*
 * JSON start record: one-based X and Y and the starting energy E.
 */
namespace soutez_102
{
    class SouradniceStartData
    {
        public int X;
        public int Y;
        public int E;
    }
}
