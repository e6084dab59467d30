/*
 * Decides whether a form value counts as entered, and grades two strings as gleich, aehnlich or
 * keineAehnlichkeit. The generic pruefeObWertEingegeben hands double, int and string to the typed
 * overloads, so each of those types has a single rule. vergleicheZeichenkettePhonetisch first runs
 * vergleicheZeichenKette and, if the texts are not equal, compares the codes from koelnerPhonetik.
 */
using System;
using System.Text;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Prüfungen eingegebener Werte und Vergleiche von Zeichenketten (Suche nach doppelten Patienten)
    /// </summary>
    public static class Datenpruefung
    {
        /// <summary>
        /// eine Zahl gilt als eingegeben, wenn sie nicht 0 ist (leere Felder werden als 0 gespeichert)
        /// </summary>
        public static bool pruefeObWertEingegeben(double wert)
        {
            // NaN is treated like an empty field, so it never counts as entered.
            return !double.IsNaN(wert) && wert != 0;
        }

        /// <summary>
        /// eine ganze Zahl gilt als eingegeben, wenn sie nicht 0 ist
        /// </summary>
        public static bool pruefeObWertEingegeben(int wert)
        {
            return wert != 0;
        }

        /// <summary>
        /// eine Zeichenkette gilt als eingegeben, wenn sie nicht leer ist
        /// </summary>
        public static bool pruefeObWertEingegeben(string wert)
        {
            return !string.IsNullOrWhiteSpace(wert);
        }

        /// <summary>
        /// beliebiger Wert: Zahlen und Zeichenketten wie oben, ein Datum ab dem kleinsten Datum, sonst
        /// jeder Wert außer null
        /// </summary>
        public static bool pruefeObWertEingegeben<T>(T wert)
        {
            // Boxing lets one switch test the runtime type. A nullable without a value boxes to
            // null and hits the first case, while one with a value boxes to its underlying type.
            object objekt = wert;
            switch (objekt)
            {
                case null:
                    return false;
                case double zahl:
                    return pruefeObWertEingegeben(zahl);
                case int ganzzahl:
                    return pruefeObWertEingegeben(ganzzahl);
                case string zeichenkette:
                    return pruefeObWertEingegeben(zeichenkette);
                case DateTime datum:
                    return datum != DateTime.MinValue;
                default:
                    // Types not matched above, such as long or decimal, fall through to this case,
                    // so their 0 gives "0" and counts as entered; a bool false does too.
                    return !string.IsNullOrWhiteSpace(objekt.ToString());
            }
        }

        /// <summary>
        /// gleich bei gleichem Text (ohne Groß-/Kleinschreibung und Leerzeichen am Rand), ähnlich, wenn
        /// ein Text den anderen enthält
        /// </summary>
        public static AuflistungenAllgemein.vergleichAehnlichkeit vergleicheZeichenKette(string zeichenkette1, string zeichenkette2)
        {
            var wert1 = (zeichenkette1 ?? string.Empty).Trim().ToUpperInvariant();
            var wert2 = (zeichenkette2 ?? string.Empty).Trim().ToUpperInvariant();
            // An empty or blank side never matches, not even another empty one.
            if (wert1.Length == 0 || wert2.Length == 0)
                return AuflistungenAllgemein.vergleichAehnlichkeit.keineAehnlichkeit;
            if (wert1 == wert2)
                return AuflistungenAllgemein.vergleichAehnlichkeit.gleich;
            // Containment is checked on the trimmed upper-case texts, so "Meier" and " meierhof"
            // give aehnlich.
            if (wert1.Contains(wert2) || wert2.Contains(wert1))
                return AuflistungenAllgemein.vergleichAehnlichkeit.aehnlich;
            return AuflistungenAllgemein.vergleichAehnlichkeit.keineAehnlichkeit;
        }

        /// <summary>
        /// gleich bei gleicher Postleitzahl, ähnlich bei gleicher Leitregion (die ersten beiden Ziffern)
        /// </summary>
        public static AuflistungenAllgemein.vergleichAehnlichkeit vergleichePostleitzahl(string plz1, string plz2)
        {
            var wert1 = (plz1 ?? string.Empty).Trim();
            var wert2 = (plz2 ?? string.Empty).Trim();
            if (wert1.Length == 0 || wert2.Length == 0)
                return AuflistungenAllgemein.vergleichAehnlichkeit.keineAehnlichkeit;
            if (wert1 == wert2)
                return AuflistungenAllgemein.vergleichAehnlichkeit.gleich;
            // "80331" and "80995" share "80" and give aehnlich. "8" and "80" give
            // keineAehnlichkeit because the shorter one has fewer than two digits.
            if (wert1.Length >= 2 && wert2.Length >= 2 && wert1.Substring(0, 2) == wert2.Substring(0, 2))
                return AuflistungenAllgemein.vergleichAehnlichkeit.aehnlich;
            return AuflistungenAllgemein.vergleichAehnlichkeit.keineAehnlichkeit;
        }

        /// <summary>
        /// gleich bei gleichem Text, ähnlich bei gleichem Klang (Kölner Phonetik)
        /// </summary>
        public static AuflistungenAllgemein.vergleichAehnlichkeit vergleicheZeichenkettePhonetisch(string zeichenkette1, string zeichenkette2)
        {
            var vergleich = vergleicheZeichenKette(zeichenkette1, zeichenkette2);
            // Only an exact match is passed through. A containment result is replaced by the
            // phonetic test, so "Meier" and "Meierhof" (codes 67 and 673) end as
            // keineAehnlichkeit.
            if (vergleich == AuflistungenAllgemein.vergleichAehnlichkeit.gleich)
                return vergleich;
            var code1 = koelnerPhonetik(zeichenkette1);
            // The length check stops two texts without letters, whose codes are both empty, from
            // counting as similar. "Meier" and "Mayer" both give 67 and count as aehnlich.
            if (code1.Length > 0 && code1 == koelnerPhonetik(zeichenkette2))
                return AuflistungenAllgemein.vergleichAehnlichkeit.aehnlich;
            return AuflistungenAllgemein.vergleichAehnlichkeit.keineAehnlichkeit;
        }

        /// <summary>
        /// Builds the code in two passes. First, each letter becomes digits based on its own value
        /// and its neighbours; then runs of repeats are merged and zeros after the first position
        /// are removed.
        /// </summary>
        private static string koelnerPhonetik(string zeichenkette)
        {
            var text = (zeichenkette ?? string.Empty).ToUpperInvariant()
                .Replace("Ä", "A").Replace("Ö", "O").Replace("Ü", "U").Replace("ß", "S");
            var buchstaben = new StringBuilder();
            foreach (var zeichen in text)
                if (zeichen >= 'A' && zeichen <= 'Z') buchstaben.Append(zeichen);
            var wort = buchstaben.ToString();

            var roh = new StringBuilder();
            for (int i = 0; i < wort.Length; i++)
            {
                char c = wort[i];
                // At either end the neighbour is a space, which appears in none of the lookup
                // strings, so no context rule fires there.
                char vor = i > 0 ? wort[i - 1] : ' ';
                char nach = i < wort.Length - 1 ? wort[i + 1] : ' ';
                switch (c)
                {
                    case 'A': case 'E': case 'I': case 'J': case 'O': case 'U': case 'Y':
                        roh.Append('0'); break;
                    // H writes nothing, so the letters on either side of it become direct
                    // neighbours in the raw code.
                    case 'H':
                        break;
                    case 'B':
                        roh.Append('1'); break;
                    case 'P':
                        roh.Append(nach == 'H' ? '3' : '1'); break;
                    case 'D': case 'T':
                        roh.Append("CSZ".IndexOf(nach) >= 0 ? '8' : '2'); break;
                    case 'F': case 'V': case 'W':
                        roh.Append('3'); break;
                    case 'G': case 'K': case 'Q':
                        roh.Append('4'); break;
                    case 'C':
                        // An initial C gives 4 before A, H, K, L, O, Q, R, U or X. Later in the
                        // word it gives 4 only before A, H, K, O, Q, U or X and not after S or Z;
                        // otherwise it gives 8.
                        if (i == 0)
                            roh.Append("AHKLOQRUX".IndexOf(nach) >= 0 ? '4' : '8');
                        else
                            roh.Append("SZ".IndexOf(vor) < 0 && "AHKOQUX".IndexOf(nach) >= 0 ? '4' : '8');
                        break;
                    case 'X':
                        // X writes two digits, 48, unless it follows C, K or Q.
                        roh.Append("CKQ".IndexOf(vor) >= 0 ? "8" : "48"); break;
                    case 'L':
                        roh.Append('5'); break;
                    case 'M': case 'N':
                        roh.Append('6'); break;
                    case 'R':
                        roh.Append('7'); break;
                    case 'S': case 'Z':
                        roh.Append('8'); break;
                }
            }

            var ergebnis = new StringBuilder();
            for (int i = 0; i < roh.Length; i++)
            {
                // Repeats are compared with the raw predecessor rather than the last kept digit.
                // In "60007" the zeros vanish and only a zero in the first position would be kept,
                // so "67" remains.
                if (i > 0 && roh[i] == roh[i - 1]) continue;
                if (roh[i] == '0' && i > 0) continue;
                ergebnis.Append(roh[i]);
            }
            return ergebnis.ToString();
        }
    }
}
