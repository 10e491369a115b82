/*
 * Encodes text as digits with a keyed substitution over two fixed 9×7 character grids, and decodes
 * it back. A 16-digit key gives a row order in its first nine digits and a column order in its
 * last seven. sifrace and desifrace each rebuild the shared shuffled grids from their key before
 * use, so a text decodes only with the key that encoded it. Cells of the first grid become two
 * digits, row then column, and cells of the second grid get a leading 9. A space becomes 99 plus a
 * filler digit, and generovani_kodu makes keys from a cryptographic random source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace sifrovani
{
    public class Sifrace
    {
        /// <summary>
        /// Plain grid: the key moves cell [x,y] to [a[x], b[y]] of radky_sifra, and its characters
        /// encode as two digits.
        /// </summary>
        static string[,] radky = new string[9, 7]
        {
            { "a", "b", "c", "d", "e", "f", "-" },
            { "g", "h", "i", "j", "k", "l", "*" },
            { "m", "n", "o", "p", "q", "r", "/" },
            { "s", "t", "u", "v", "w", "x", "$" },
            { "y", "z", "0", "1", "2", "3", "#" },
            { "4", "5", "6", "7", "8", "9", "^" },
            { ".", ",", ":", ";", "(", ")", "[" },
            { "!", "?", "@", "<", ">", "[", "]" },
            { "]", "\\", "'", "\"", "%", "+", "&" }
        };
        /// <summary>
        /// Second grid, mapped the same way into radky_sifra2, whose characters encode with a
        /// leading 9; its empty cells never match a lookup.
        /// </summary>
        static string[,] radky2 = new string[9, 7]
        {
            { "Š", "Č", "Ř", "Ž", "Ý", "Á", "Í" },
            { "ě", "š", "č", "ř", "ž", "ý", "á" },
            { "A", "B", "C", "D", "E", "F", "_" },
            { "G", "H", "I", "J", "K", "L", "=" },
            { "M", "N", "O", "P", "Q", "R", "Ě" },
            { "S", "T", "U", "V", "W", "X", "Š" },
            { "Y", "Z", "ů", "Ů", "ú", "Ú", "é" },
            { "§", "|", "`", "", "", "", "í" },
            { "É", "Ť", "ť", "ď", "Ď", "ň", "Ň" }
        };

        /// <summary>
        /// Filled on every call to sifrace or desifrace, so these hold the grids of the last key
        /// used.
        /// </summary>
        static string[,] radky_sifra = new string[9, 7];
        static string[,] radky_sifra2 = new string[9, 7];

        public static string desifrace(string vstup, string klic)
        {
            List<int> b = new List<int>();
            List<int> a = new List<int>();
            // A key that starts with 0 loses that digit when it goes through a long.
            klic = klic.PadLeft(16, '0');

            for (int i = 0; i < klic.Length; i++)
            {
                if (i < 9)
                    a.Add(Convert.ToInt32(klic[i].ToString()));
                else
                    b.Add(Convert.ToInt32(klic[i].ToString()));
            }

            int x = 0;
            int y = 0;

            foreach(int i in a)
            {
                foreach(int j in b)
                {
                    radky_sifra[i, j] = radky[x,y];
                    radky_sifra2[i, j] = radky2[x,y];
                    y++;
                }
                x++;
                y = 0;
            }

            string vystup = "";
            for (int i = 0; i < vstup.Length; i++)
            {
                // Row digits only run 0 to 8, so a 9 always starts a marker: 99 is a space whose
                // third digit is skipped, 9rc reads radky_sifra2, and other pairs read
                // radky_sifra. With key 1023456780123456, "10993" decodes to "a ".
                if(Convert.ToInt32(vstup[i].ToString()) == 9 && Convert.ToInt32(vstup[i+1].ToString()) == 9)
                {
                    vystup += " ";
                    i++;
                    i++;
                    continue;
                }
                else if (vstup[i].ToString() == "9")
                {
                    vystup += radky_sifra2[Convert.ToInt32(vstup[i + 1].ToString()), Convert.ToInt32(vstup[i + 2].ToString())];
                    i++;
                }
                else
                    vystup += radky_sifra[Convert.ToInt32(vstup[i].ToString()), Convert.ToInt32(vstup[i + 1].ToString())];
                   
                // With the loop's own increment this consumes two digits, or three after the 9
                // branch.
                i++;
            }

            return vystup;
        }

        public static string sifrace(string vstup, string klic)
        {
            List<int> b = new List<int>();
            List<int> a = new List<int>();
            // A key that starts with 0 loses that digit when it goes through a long.
            klic = klic.PadLeft(16, '0');

            for(int i = 0; i < klic.Length; i++)
            {
                if (i < 9)
                    a.Add(Convert.ToInt32(klic[i].ToString()));
                else
                    b.Add(Convert.ToInt32(klic[i].ToString()));
            }

            int x = 0;
            int y = 0;

            // The x-th row digit and y-th column digit of the key give the target cell. With key
            // 1023456780123456, radky[0,0] "a" lands at [1,0] and encodes as 10, "g" lands at
            // [0,0] as 00, and radky2[2,0] "A" stays at [2,0] as 920.
            foreach (int i in a)
            {
                foreach (int j in b)
                {
                    radky_sifra[i, j] = radky[x, y];
                    radky_sifra2[i, j] = radky2[x, y];
                    y++;
                }
                x++;
                y = 0;
            }

            string vystup = "";
            Random rnd = new Random();

            for(int i = 0; i < vstup.Length; i++)
            {
                if (vstup[i] == ' ')
                {
                    vystup += "99";
                    // The filler digit is random from 2 to 8, because the upper bound is
                    // exclusive, and decoding ignores it.
                    vystup += rnd.Next(2, 9).ToString();
                }
                else
                {
                    // Cells are searched row by row, and both grids are checked at each cell.
                    // Setting j to 9 before the break ends both loops at the first match, and a
                    // character found in neither grid adds nothing.
                    for (int j = 0; j < 9; j++)
                    {
                        for (int k = 0; k < 7; k++)
                        {

                            // A character that stands in two cells is encoded once, by the first.
                            if (radky_sifra[j, k].Contains(vstup[i].ToString()))
                            {
                                vystup = vystup + j.ToString() + k.ToString();
                                j = 9;
                                break;
                            }
                            else if (radky_sifra2[j, k].Contains(vstup[i].ToString()))
                            {
                                vystup = vystup + "9" + j.ToString() + k.ToString();
                                j = 9;
                                break;
                            }
                        }
                    }
                }
            }

            return vystup;
        }

        /// <summary>
        /// Builds a key from a random order of the digits 0 to 8 followed by a random order of 0 to
        /// 6. Draws repeat until each list holds every digit once.
        /// </summary>
        public static string generovani_kodu()
        {
            List<int> b = new List<int>();
            List<int> a = new List<int>();

            RandomNumberGenerator rnd = RandomNumberGenerator.Create();
            int i;
            while(a.Count < 9)
            {
                i = nahodne_cislo(rnd, 9);
                if(!a.Contains(i))
                    a.Add(i);
            }
            while (b.Count < 7)
            {
                i = nahodne_cislo(rnd, 7);
                if (!b.Contains(i))
                    b.Add(i);
            }

            string s = "";

            foreach (int y in a)
                s += y.ToString();
            foreach (int y in b)
                s += y.ToString();

            return s;
        }

        private static int nahodne_cislo(RandomNumberGenerator rnd, int max)
        {
            byte[] bajt = new byte[1];
            // Bytes at or above the largest multiple of max are redrawn, so the modulo is
            // unbiased. For max 9, 256 % 9 is 4 and limit is 252, so each result comes from 28
            // byte values.
            int limit = 256 - 256 % max;
            do
            {
                rnd.GetBytes(bajt);
            } while (bajt[0] >= limit);
            return bajt[0] % max;
        }
    }
}
