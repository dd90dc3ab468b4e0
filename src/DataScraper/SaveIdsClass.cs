/*
 * Builds random 24-character identifiers from uppercase letters and the digits 1 through 9. GetID
 * draws one number per position from a single shared Random and passes it to assign_rand_value,
 * which maps it to one character. The characters are appended in the order they are drawn.
 */
using System;

namespace DataScraper
{
    public class SaveIdsClass
    {
        /// <summary>
        /// Created once and shared by every call, so repeated GetID calls continue one
        /// pseudo-random sequence instead of starting a new one each time.
        /// </summary>
        private static Random rand = new Random();
        /// <summary>
        /// Returns a new string on each call. With 35 possible symbols in each of 24 positions,
        /// there are 35^24 possible results.
        /// </summary>
        public static string GetID()
        {
            String rand_id_format = "";
            // Fixed output length. Each position is drawn independently of the others.
            int number_of_chars = 24;
            for (int i = 1; i <= number_of_chars; i++)
            {
                // The upper bound of Next is exclusive, so cycle ranges from 1 to 35, which
                // matches exactly the cases below. For example, 3 gives "C" and 27 gives "1".
                int cycle = rand.Next(1, 36);
                rand_id_format = rand_id_format + assign_rand_value(cycle);
            }
            return rand_id_format;
        }
        /// <summary>
        /// Maps 1–26 to A–Z and 27–35 to the digits 1–9. No case produces "0", so that digit never
        /// appears. Any number outside 1–35 matches no case and returns the empty string, but GetID
        /// never passes such a number.
        /// </summary>
        private static String assign_rand_value(int num)
        {
            String ident = "";
            switch (num)
            {
                case 1:
                    ident = "A";
                    break;
                case 2:
                    ident = "B";
                    break;
                case 3:
                    ident = "C";
                    break;
                case 4:
                    ident = "D";
                    break;
                case 5:
                    ident = "E";
                    break;
                case 6:
                    ident = "F";
                    break;
                case 7:
                    ident = "G";
                    break;
                case 8:
                    ident = "H";
                    break;
                case 9:
                    ident = "I";
                    break;
                case 10:
                    ident = "J";
                    break;
                case 11:
                    ident = "K";
                    break;
                case 12:
                    ident = "L";
                    break;
                case 13:
                    ident = "M";
                    break;
                case 14:
                    ident = "N";
                    break;
                case 15:
                    ident = "O";
                    break;
                case 16:
                    ident = "P";
                    break;
                case 17:
                    ident = "Q";
                    break;
                case 18:
                    ident = "R";
                    break;
                case 19:
                    ident = "S";
                    break;
                case 20:
                    ident = "T";
                    break;
                case 21:
                    ident = "U";
                    break;
                case 22:
                    ident = "V";
                    break;
                case 23:
                    ident = "W";
                    break;
                case 24:
                    ident = "X";
                    break;
                case 25:
                    ident = "Y";
                    break;
                case 26:
                    ident = "Z";
                    break;
                case 27:
                    ident = "1";
                    break;
                case 28:
                    ident = "2";
                    break;
                case 29:
                    ident = "3";
                    break;
                case 30:
                    ident = "4";
                    break;
                case 31:
                    ident = "5";
                    break;
                case 32:
                    ident = "6";
                    break;
                case 33:
                    ident = "7";
                    break;
                case 34:
                    ident = "8";
                    break;
                case 35:
                    ident = "9";
                    break;
            }
            return ident;
        }
    }
}
