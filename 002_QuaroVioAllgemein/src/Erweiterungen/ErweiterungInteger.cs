/*
 * Membership tests for an int against a params array or a List<int>. Calling with no values gives
 * an empty array and false; a null list throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Allgemein.Erweiterungen
{
    public static class ErweiterungInteger
    {
        public static bool inListe(this int wert, params int[] werte)
        {
            return werte.Contains(wert);
        }

        public static bool inListe(this int wert, List<int> werte)
        {
            return werte.Contains(wert);
        }
    }
}
