/*
 * Makes a list of strings unique while keeping their order and count, by appending numeric
 * suffixes to repeats.
 */
using System.Collections.Generic;

namespace QuaroVio.Allgemein.Erweiterungen
{
    public static class ErweiterungListeZeichenkette
    {
        /// <summary>
        /// Runs lazily, with a fresh set on each enumeration. Each string is yielded as-is, or with
        /// "_1", "_2", … added until the result was not yielded before. For example,
        /// ["a","a","a_1"] yields "a", "a_1", then "a_1_1", because "a_1" is already taken when the
        /// third entry arrives.
        /// </summary>
        public static IEnumerable<string> ErstelleEindeutigeZeichenketten(this List<string> listeZeichenketten)
        {
            HashSet<string> eindeutigeZeichenketten = new HashSet<string>();
            foreach (string zeichenkette in listeZeichenketten)
            {
                string zeichenketteProvisorisch = zeichenkette;
                var i = 0;
                while (eindeutigeZeichenketten.Contains(zeichenketteProvisorisch))
                {
                    i++;
                    zeichenketteProvisorisch = zeichenkette + "_" + i.ToString();
                }
                eindeutigeZeichenketten.Add(zeichenketteProvisorisch);

                yield return zeichenketteProvisorisch;
            }
        }
    }
}
