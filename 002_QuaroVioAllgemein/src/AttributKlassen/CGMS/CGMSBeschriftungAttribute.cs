/*
 * Builds both display labels for one glucose range when the attribute is created, so every
 * reflection lookup reads finished text. The one-limit constructor fills a single placeholder, and
 * the two-limit constructor fills a lower and an upper bound. Each limit is joined to its unit
 * with a space.
 */
using System;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

namespace QuaroVio.Allgemein.AttributKlassen.CGMS
{
    /// <summary>
    /// Beschriftung eines Glukoseanteils in beiden Einheiten: der Wörterbuch-Schlüssel mit den
    /// Platzhaltern {0} (und {1}) wird einmal mit den Grenzen in mg/dl und einmal in mmol/l ersetzt.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class CGMSBeschriftungAttribute : Attribute
    {
        private const string EINHEITMGDL = "mg/dl";
        private const string EINHEITMMOLL = "mmol/l";

        private string _beschriftungMgDl;
        private string _beschriftungMmolL;

        public string BeschriftungMgDl { get { return _beschriftungMgDl; } set { _beschriftungMgDl = value; } }
        public string BeschriftungMmolL { get { return _beschriftungMmolL; } set { _beschriftungMmolL = value; } }

        public CGMSBeschriftungAttribute(string wbSchluessel, int grenzeMgDl, double grenzeMmolL)
        {
            // The int limit prints without decimals, so 70 becomes "70 mg/dl".
            BeschriftungMgDl = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbSchluessel, grenzeMgDl + " " + EINHEITMGDL);
            // The double limit is formatted with the current culture, so under German settings 3.9
            // becomes "3,9 mmol/l".
            BeschriftungMmolL = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbSchluessel, grenzeMmolL + " " + EINHEITMMOLL);
        }

        public CGMSBeschriftungAttribute(string wbSchluessel, int grenzeUntenMgDl, double grenzeUntenMmolL, int grenzeObenMgDl, double grenzeObenMmolL)
        {
            // Both labels come from the same key, so the key's text must read correctly with
            // either unit.
            BeschriftungMgDl = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbSchluessel, grenzeUntenMgDl + " " + EINHEITMGDL, grenzeObenMgDl + " " + EINHEITMGDL);
            BeschriftungMmolL = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbSchluessel, grenzeUntenMmolL + " " + EINHEITMMOLL, grenzeObenMmolL + " " + EINHEITMMOLL);
        }
    }
}
