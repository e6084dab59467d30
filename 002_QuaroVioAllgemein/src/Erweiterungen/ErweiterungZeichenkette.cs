/*
 * String helpers: guess which data type a text represents, count a character, test membership,
 * split into one-character strings, strip or replace characters, wrap in quotes, and cut text
 * before a marker.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QuaroVio.Allgemein.Erweiterungen
{
    using Auflistungen = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;

    public static class ErweiterungZeichenkette
    {
        /// <summary>
        /// Default set removed by the parameterless ersetzeZeichen: space, asterisk, both slashes,
        /// question mark, percent sign, both quote marks and angle brackets.
        /// </summary>
        private static readonly char[] _sonderzeichen = new char[] { ' ', '*', '/', '\\', '?', '%', '\"', '\'', '<', '>' };
        /// <summary>
        /// Checks run in a fixed order and the first match wins. Null or empty gives String. Then
        /// come, in order: the current culture's short date pattern, bool ("true"/"false", any
        /// case), int, double, then the ISO pattern yyyy-MM-dd, and otherwise String. So "42" is
        /// Int, not Double. Whether "4.5" counts as Double depends on the current culture's decimal
        /// separator.
        /// </summary>
        public static Auflistungen.datentypen Datentyp(this string zeichenkette)
        {
            if (string.IsNullOrEmpty(zeichenkette)) { return Auflistungen.datentypen.System_String; }

            if (DateTime.TryParseExact(zeichenkette,
                                       CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern,
                                       null,
                                       DateTimeStyles.None,
                                       out _))
            {
                return Auflistungen.datentypen.System_DateTime;
            }

            if (bool.TryParse(zeichenkette, out _)) { return Auflistungen.datentypen.System_Boolean; }
            if (int.TryParse(zeichenkette, out _)) { return Auflistungen.datentypen.System_Int; }
            if (double.TryParse(zeichenkette, out _)) { return Auflistungen.datentypen.System_Double; }

            if (DateTime.TryParseExact(zeichenkette,
                           "yyyy-MM-dd",
                           null,
                           DateTimeStyles.None,
                           out _))
            {
                return Auflistungen.datentypen.System_DateTime;
            }

            return Auflistungen.datentypen.System_String;
        }

        /// <summary>
        /// Counts exact, case-sensitive matches of one char; a null string throws.
        /// </summary>
        public static int zaehleVorkommen(this string zeichenkette, char pruefung)
        {
            return zeichenkette.Count(x => x == pruefung);
        }

        public static bool inListe(this string wert, params string[] werte)
        {
            return werte.Contains(wert);
        }

        /// <summary>
        /// Yields each UTF-16 char as its own string, so a surrogate pair becomes two entries.
        /// </summary>
        public static IEnumerable<string> einzelzeichen(this string wert)
        {
            return wert.Select(x => x.ToString());
        }

        public static string ersetzeZeichen(this string zeichenkette)
        {
            return zeichenkette.ersetzeZeichen(_sonderzeichen, string.Empty);
        }

        /// <summary>
        /// Replaces the listed chars in array order, each pass working on the previous result. So a
        /// replacement that contains a later listed char gets replaced again. For example, chars
        /// ['a','b'] with replacement "b!" turn "a" into "b!" and then into "b!!". An empty array
        /// returns the input unchanged.
        /// </summary>
        public static string ersetzeZeichen(this string zeichenkette, char[] listeZeichen, string ersetzung)
        {
            return listeZeichen.Aggregate(zeichenkette, (zeichen, element) =>
                zeichen.Replace(element.ToString(), ersetzung));
        }

        /// <summary>
        /// Fügt der angegebenen Zeichenkette doppelte Anführungszeichen hinzu
        /// </summary>
        /// <param name="zeichenkette">Zeichenkette</param>
        /// <returns>Zeichenkette mit umschließenden doppelten Anführungszeichen</returns>
        public static string fuegeAnfuehrungszeichenAn(this string zeichenkette)
        {
            // Inner quotes are not escaped; a null input yields just the two quote marks.
            return "\"" + zeichenkette + "\"";
        }

        /// <summary>
        /// Fügt der angegebenen Zeichenkette einfache Anführungszeichen hinzu
        /// </summary>
        /// <param name="zeichenkette">Zeichenkette</param>
        /// <returns>Zeichenkette mit umschließenden einfachen Anführungszeichen</returns>
        public static string fuegeEinfacheAnfuehrungszeichenAn(this string zeichenkette)
        {
            return "\'" + zeichenkette + "\'";
        }

        /// <summary>
        /// Hole den Teil der Zeichenkette bis zum Stop-Zeichen
        /// </summary>
        /// <param name="text">Der zu untersuchende Text</param>
        /// <param name="stoppZeichen">das Stopp-Zeichen</param>
        /// <returns>Teile der Zeichenkette bis zum Stopp-Zeichen oder Leerstring</returns>
        public static string HoleTextBisZeichenOderLeer(this string text, string stoppZeichen)
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The search is ordinal. A marker at position 0, an absent marker, or an empty
                // marker (found at 0) all give the empty string. For example, "abc;d" with ";"
                // gives "abc", while ";abc" gives "".
                int indexVorDem = text.IndexOf(stoppZeichen, StringComparison.Ordinal);
                if (indexVorDem > 0)
                {
                    return text.Substring(0, indexVorDem);
                }
            }
            return string.Empty;
        }
    }
}
