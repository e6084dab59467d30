/*
 * Membership test of a byte in a list; an empty list gives false.
 */
using System.Collections.Generic;

namespace QuaroVio.Allgemein.Erweiterungen
{
    public static class ErweiterungenByte
    {
        public static bool inListe(this byte wert, List<byte> werte)
        {
            return werte.Contains(wert);
        }
    }
}
