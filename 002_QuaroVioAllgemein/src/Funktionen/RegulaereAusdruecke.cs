using System.Text.RegularExpressions;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Prüfungen und Ersetzungen von Zeichenketten mit regulären Ausdrücken.
    /// </summary>
    public static class RegulaereAusdruecke
    {
        /// <summary>
        /// ICD-10-Schlüssel, z. B. E11, E11.9 oder E11.90.
        /// </summary>
        private const string MUSTERICDSCHLUESSEL = @"[A-Z][0-9]{2}(\.[0-9A-Z-]{1,4})?";

        public static bool PruefeRegulaerenAusdruck(string wert, string muster)
        {
            return Regex.IsMatch(wert ?? string.Empty, muster);
        }

        /// <summary>
        /// Wahr, wenn der Wert nur aus Ziffern besteht.
        /// </summary>
        public static bool istNumerisch(string wert)
        {
            return PruefeRegulaerenAusdruck(wert, @"^[0-9]+$");
        }

        /// <summary>
        /// Ersetzt jede Ziffer durch ein Leerzeichen, z. B. "01.02.2020" zu "  .  .    ".
        /// </summary>
        public static string ersetzeZiffernDurchLeerzeichen(string wert)
        {
            return Regex.Replace(wert, "[0-9]", " ");
        }

        /// <summary>
        /// Mehrere Leerzeichen hintereinander werden zu einem, Leerzeichen am Anfang und Ende entfallen.
        /// </summary>
        public static string enferneUeberfluessigeLeerzeichen(string wert)
        {
            return Regex.Replace(wert, " {2,}", " ").Trim(' ');
        }

        /// <summary>
        /// Entfernt Leerzeichen und Tabulatoren am Ende jeder Zeile.
        /// </summary>
        public static string enferneLeerzeichenZeilenende(string wert)
        {
            return Regex.Replace(wert, @"[ \t]+(?=\r?\n|$)", string.Empty);
        }

        /// <summary>
        /// Erster ICD-10-Schlüssel im Text, sonst eine leere Zeichenkette.
        /// </summary>
        public static string ErmittleICDSchluessel(string text)
        {
            Match treffer = Regex.Match(text ?? string.Empty, @"\b" + MUSTERICDSCHLUESSEL);
            return treffer.Success ? treffer.Value : string.Empty;
        }

        /// <summary>
        /// Der Text ohne den ICD-Schlüssel.
        /// </summary>
        public static string ErmittleICDBeschreibung(string text, string icdSchluessel)
        {
            return text.Replace(icdSchluessel, string.Empty).Trim();
        }
    }
}
