/*
 * One board cell holds its type and strength and knows how it is painted. The background and text
 * brushes are chosen per type so the strength number contrasts: white text on black walls and red
 * bombs, black text elsewhere. The image comes from one file per type.
 */
using System.Drawing;

namespace soutez_102
{
    internal enum TypPolicka
    {
        PRAZDNE, JIDLO, ZED, BOMBA
    }
    class Policko
    {
        public TypPolicka Typ;
        public int SilaPolicka;

        /// <summary>
        /// The defaults give an empty cell of strength 0, which the board parser uses for rows it
        /// could not read.
        /// </summary>
        public Policko(TypPolicka typ = TypPolicka.PRAZDNE, int sila = 0)
        {
            Typ = typ;
            SilaPolicka = sila;
        }

        public Brush ZiskejBarvu()
        {
            switch (Typ)
            {
                case TypPolicka.PRAZDNE:
                    return Brushes.White;
                case TypPolicka.JIDLO:
                    return Brushes.Green;
                case TypPolicka.ZED:
                    return Brushes.Black;
                case TypPolicka.BOMBA:
                    return Brushes.Red;
                default:
                    return Brushes.White;
            }
        }

        public Brush ZiskejBarvuTextu()
        {
            switch (Typ)
            {
                case TypPolicka.PRAZDNE:
                    return Brushes.Black;
                case TypPolicka.JIDLO:
                    return Brushes.Black;
                case TypPolicka.ZED:
                    return Brushes.White;
                case TypPolicka.BOMBA:
                    return Brushes.White;
                default:
                    return Brushes.Black;
            }
        }


        /// <summary>
        /// Each call loads a new Image from disk, so the caller owns it and must dispose it; empty
        /// cells return null.
        /// </summary>
        public Image ZiskejObrazek()
        {
            switch (Typ)
            {
                case TypPolicka.PRAZDNE:
                    return null;
                case TypPolicka.JIDLO:                    
                    return Image.FromFile("img/cake32.png");
                case TypPolicka.ZED:
                    return Image.FromFile("img/wall32.png");
                case TypPolicka.BOMBA:
                    return Image.FromFile("img/bomb32.png");
                default:
                    return null;
            }
        }
    }
}
