namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Berechnungen zu Verlaufswerten (Verlauf bindet die Klasse mit "using static" ein).
    /// </summary>
    public static class Berechnungen
    {
        /// <summary>
        /// HbA1c als Vielfaches des Mittelwerts des Normalbereichs (MOM) in Prozent, z.B. 7,0 % bei
        /// einem Mittelwert von 5,0 % ergibt 140. Wert und Mittelwert müssen dieselbe Einheit haben.
        /// </summary>
        public static double berechneHbA1cMOMProzent(double hbA1c, double mittelwert)
        {
            return 100 * hbA1c / mittelwert;
        }
    }
}
