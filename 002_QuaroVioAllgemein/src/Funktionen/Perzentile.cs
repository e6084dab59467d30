using System;
using System.Globalization;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Perzentile zu Standardabweichungs-Scores (SDS) der Verlaufswerte.
    /// </summary>
    public static class Perzentile
    {
        /// <summary>
        /// Perzentile eines SDS-Werts über die Standardnormalverteilung, ganzzahlig gerundet,
        /// z.B. SDS 0 ergibt "50", SDS 1 ergibt "84". Ohne SDS-Wert eine leere Zeichenkette.
        /// </summary>
        public static string bestimmePerzentil(double? sds)
        {
            if (!sds.HasValue)
            {
                return string.Empty;
            }
            double perzentil = 100 * verteilungsfunktionNormal(sds.Value);
            return Math.Round(perzentil, 0).ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Verteilungsfunktion der Standardnormalverteilung (Näherung nach Abramowitz/Stegun 7.1.26).
        /// </summary>
        private static double verteilungsfunktionNormal(double x)
        {
            double z = Math.Abs(x) / Math.Sqrt(2);
            double t = 1 / (1 + 0.3275911 * z);
            double erf = 1 - (((((1.061405429 * t - 1.453152027) * t) + 1.421413741) * t - 0.284496736) * t + 0.254829592) * t * Math.Exp(-z * z);
            return x >= 0 ? 0.5 * (1 + erf) : 0.5 * (1 - erf);
        }
    }
}
