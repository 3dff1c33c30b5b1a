/*
 * Four movement directions and a mutable X, Y pair used for board positions.
 */
namespace soutez_102
{
    internal enum SmerPohybu
    {
        NAHORU, DOLU, DOLEVA, DOPRAVA
    }

    class Souradnice
    {
        public int X;
        public int Y;
        public Souradnice (int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
