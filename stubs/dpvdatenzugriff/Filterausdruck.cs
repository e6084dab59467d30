// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// wertet die Bedingungen aus, die die Aufrufer in kriterium/datenfilter mitgeben (FoxPro-Ausdrücke
// wie "!v.art=='W'" oder "(!empty(alltrim(uhrzeit)) OR !empty(alltrim(kontart)))") auf einem
// gespeicherten Datensatz. Ein Ausdruck, der nicht gelesen werden kann oder keinen Wahrheitswert
// ergibt (z.B. ein Schlüsselwort wie "patgruppe"), filtert beim Laden nicht und trifft beim Löschen
// und Speichern keinen Datensatz. Ein bloßes Kürzel der Terminart (TerminArt.holeSpeicherwert: "A",
// "S", FILTERSUCHE "AST") meint die Datensätze dieser Arten (Feld art).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace dpvdatenzugriff
{
    internal partial class Filterausdruck
    {
        private class NichtAuswertbar : Exception { }

        /// <summary>
        /// die Speicherwerte der Terminarten (AuflistungenVerlauf.artUntersuchung, TerminArt)
        /// </summary>
        private const string KUERZELTERMINARTEN = "ASTWMLI";

        private readonly List<string> _zeichen;
        private int _position;
        private IDictionary<string, string> _datensatz;

        private Filterausdruck(List<string> zeichen)
        {
            _zeichen = zeichen;
        }

        /// <summary>
        /// liest den Ausdruck; null, wenn er leer ist oder nicht gelesen werden kann
        /// </summary>
        public static Filterausdruck lese(string ausdruck)
        {
            if (string.IsNullOrWhiteSpace(ausdruck))
            {
                return null;
            }

            try
            {
                return new Filterausdruck(zerlege(leseKuerzelTerminart(ausdruck.Trim())));
            }
            catch (NichtAuswertbar)
            {
                return null;
            }
        }

        /// <summary>
        /// ein bloßes Kürzel der Terminart wird zur Bedingung auf das Feld art; ein Datensatz ohne Art (z.B. die
        /// Insulintherapie, die mit dem Verlauf gespeichert wird) bleibt darin eingeschlossen
        /// </summary>
        private static string leseKuerzelTerminart(string ausdruck)
        {
            if (ausdruck.Length == 0 || !ausdruck.All(x => KUERZELTERMINARTEN.IndexOf(x) >= 0))
            {
                return ausdruck;
            }

            return "empty(art) or inlist(art, " + string.Join(", ", ausdruck.Select(x => "'" + x + "'")) + ")";
        }

        /// <summary>
        /// true, wenn der Datensatz die Bedingung erfüllt oder die Bedingung nicht ausgewertet werden kann
        /// </summary>
        public bool erfuellt(IDictionary<string, string> datensatz)
        {
            return pruefe(datensatz) ?? true;
        }

        /// <summary>
        /// ob der Datensatz die Bedingung erfüllt; null, wenn sie nicht ausgewertet werden kann oder keinen
        /// Wahrheitswert ergibt
        /// </summary>
        public bool? pruefe(IDictionary<string, string> datensatz)
        {
            try
            {
                _datensatz = datensatz;
                _position = 0;
                object wert = oder();
                if (_position != _zeichen.Count || !(wert is bool))
                {
                    return null;
                }

                return (bool)wert;
            }
            catch (NichtAuswertbar)
            {
                return null;
            }
        }

        #region Zerlegung

        private static List<string> zerlege(string text)
        {
            List<string> zeichen = new List<string>();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '\'' || c == '"' || c == '[')
                {
                    char ende = c == '[' ? ']' : c;
                    int schluss = text.IndexOf(ende, i + 1);
                    if (schluss < 0) throw new NichtAuswertbar();
                    zeichen.Add("'" + text.Substring(i + 1, schluss - i - 1));
                    i = schluss + 1;
                }
                else if (c == '{')
                {
                    int schluss = text.IndexOf('}', i + 1);
                    if (schluss < 0) throw new NichtAuswertbar();
                    zeichen.Add("{" + text.Substring(i + 1, schluss - i - 1).Trim().TrimStart('^'));
                    i = schluss + 1;
                }
                else if (c == '.' && i + 2 < text.Length && char.IsLetter(text[i + 1]))
                {
                    int schluss = text.IndexOf('.', i + 1);
                    if (schluss < 0) throw new NichtAuswertbar();
                    zeichen.Add(text.Substring(i, schluss - i + 1).ToUpperInvariant());
                    i = schluss + 1;
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < text.Length && char.IsDigit(text[i + 1])))
                {
                    int start = i;
                    while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.')) i++;
                    zeichen.Add("#" + text.Substring(start, i - start));
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int start = i;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.')) i++;
                    zeichen.Add(text.Substring(start, i - start).ToLowerInvariant());
                }
                else
                {
                    string zwei = i + 1 < text.Length ? text.Substring(i, 2) : null;
                    if (zwei == "==" || zwei == "!=" || zwei == "<>" || zwei == "<=" || zwei == ">=")
                    {
                        zeichen.Add(zwei);
                        i += 2;
                    }
                    else if ("=<>#!()+-,$".IndexOf(c) >= 0)
                    {
                        zeichen.Add(c.ToString());
                        i++;
                    }
                    else
                    {
                        throw new NichtAuswertbar();
                    }
                }
            }

            return zeichen;
        }

        #endregion

        #region Auswertung

        private string aktuell => _position < _zeichen.Count ? _zeichen[_position] : null;

        private bool nimm(params string[] moegliche)
        {
            if (aktuell != null && moegliche.Contains(aktuell))
            {
                _position++;
                return true;
            }

            return false;
        }

        private object oder()
        {
            object links = und();
            while (nimm("or", ".OR."))
            {
                object rechts = und();
                links = alsBool(links) | alsBool(rechts);
            }

            return links;
        }

        private object und()
        {
            object links = nicht();
            while (nimm("and", ".AND."))
            {
                object rechts = nicht();
                links = alsBool(links) & alsBool(rechts);
            }

            return links;
        }

        private object nicht()
        {
            if (nimm("!", "not", ".NOT."))
            {
                return !alsBool(nicht());
            }

            return vergleich();
        }

        private object vergleich()
        {
            object links = summe();
            string op = aktuell;
            if (op == "=" || op == "==" || op == "!=" || op == "<>" || op == "#" || op == "<" || op == ">" || op == "<=" || op == ">=" || op == "$")
            {
                _position++;
                object rechts = summe();
                return vergleiche(links, op, rechts);
            }

            return links;
        }

        private object summe()
        {
            object links = einzelwert();
            while (aktuell == "+" || aktuell == "-")
            {
                string op = aktuell;
                _position++;
                object rechts = einzelwert();
                if (links is string && rechts is string && op == "+")
                {
                    links = (string)links + (string)rechts;
                }
                else
                {
                    double? a = alsZahl(links), b = alsZahl(rechts);
                    if (a == null || b == null) throw new NichtAuswertbar();
                    // "-" between two texts is taken as numeric subtraction here and fails when
                    // either side is not a number; in FoxPro "-" on two character values
                    // concatenates them, moving the trailing blanks of the first to the end.
                    links = op == "+" ? a + b : a - b;
                }
            }

            return links;
        }

        private object einzelwert()
        {
            string z = aktuell;
            if (z == null) throw new NichtAuswertbar();
            _position++;

            if (z == "(")
            {
                object wert = oder();
                if (!nimm(")")) throw new NichtAuswertbar();
                return wert;
            }
            if (z == "-")
            {
                double? zahl = alsZahl(einzelwert());
                if (zahl == null) throw new NichtAuswertbar();
                return -zahl.Value;
            }
            if (z.StartsWith("'")) return z.Substring(1);
            if (z.StartsWith("#")) return double.Parse(z.Substring(1), CultureInfo.InvariantCulture);
            if (z.StartsWith("{")) return z.Length == 1 ? (object)null : Tabellenablage.leseDatum(z.Substring(1)) ?? throw new NichtAuswertbar();
            if (z == ".T.") return true;
            if (z == ".F.") return false;
            if (z == ".NULL.") return null;

            if (char.IsLetter(z[0]) || z[0] == '_')
            {
                if (nimm("("))
                {
                    List<object> argumente = new List<object>();
                    if (!nimm(")"))
                    {
                        do
                        {
                            argumente.Add(oder());
                        } while (nimm(","));

                        if (!nimm(")")) throw new NichtAuswertbar();
                    }

                    return rufeFunktion(z, argumente);
                }

                // Feldname, wahlweise mit Alias davor (v.art); ein Datensatz aus mehreren Tabellen nennt seine Felder auch mit Alias
                if (_datensatz.TryGetValue(z, out string mitAlias)) return mitAlias;
                string feld = z.Contains('.') ? z.Substring(z.LastIndexOf('.') + 1) : z;
                // A name that is neither a known field nor a function gives an empty text here, so
                // the expression still evaluates; FoxPro raises an error for an unknown variable
                // or field.
                return _datensatz.TryGetValue(feld, out string wert) ? wert : string.Empty;
            }

            throw new NichtAuswertbar();
        }

        private object rufeFunktion(string name, List<object> argumente)
        {
            object erstes = argumente.Count > 0 ? argumente[0] : null;
            switch (name)
            {
                case "empty":
                    // die Datensätze halten Texte ohne Typ: wie FoxPro ist auch die Zahl 0 ("0", "0.0") und false leer
                    return erstes == null || (erstes is string s && (alsZahl(s) == 0 || s.Trim() == "false"))
                           || (erstes is double d && d == 0) || (erstes is bool b && !b);
                case "isnull":
                    return erstes == null;
                case "alltrim":
                // TRIM, RTRIM and LTRIM all trim both ends here; FoxPro's TRIM and RTRIM remove
                // only trailing blanks, and LTRIM only leading ones.
                case "trim":
                case "rtrim":
                case "ltrim":
                    return alsText(erstes).Trim();
                case "upper":
                    return alsText(erstes).ToUpperInvariant();
                case "lower":
                    return alsText(erstes).ToLowerInvariant();
                case "val":
                    // A text that does not parse as a whole number gives 0 here, so "12abc" yields
                    // 0; FoxPro's VAL reads the leading digits and gives 12.
                    return alsZahl(erstes) ?? 0d;
                case "nvl":
                    return erstes ?? (argumente.Count > 1 ? argumente[1] : null);
                case "dtos":
                    return alsDatum(erstes)?.ToString("yyyyMMdd") ?? string.Empty;
                case "year":
                    return (double?)alsDatum(erstes)?.Year ?? throw new NichtAuswertbar();
                case "month":
                    return (double?)alsDatum(erstes)?.Month ?? throw new NichtAuswertbar();
                case "day":
                    return (double?)alsDatum(erstes)?.Day ?? throw new NichtAuswertbar();
                case "inlist":
                    return argumente.Skip(1).Any(x => gleich(erstes, x, true));
                case "between":
                    if (argumente.Count != 3) throw new NichtAuswertbar();
                    return (bool)vergleiche(erstes, ">=", argumente[1]) && (bool)vergleiche(erstes, "<=", argumente[2]);
                default:
                    return rufeFunktionAusgabe(name, argumente);
            }
        }

        private static object vergleiche(object links, string op, object rechts)
        {
            if (op == "$")
            {
                return alsText(rechts).Contains(alsText(links));
            }
            if (op == "=") return gleich(links, rechts, false);
            // Both sides lose their trailing blanks before the exact comparison, so "ab " == "ab"
            // is true here; FoxPro's "==" counts trailing blanks and gives .F. for these two.
            if (op == "==") return gleich(links, rechts, true);
            if (op == "!=" || op == "<>" || op == "#") return !gleich(links, rechts, false);

            int ergebnis = ordne(links, rechts);
            switch (op)
            {
                case "<": return ergebnis < 0;
                case ">": return ergebnis > 0;
                case "<=": return ergebnis <= 0;
                default: return ergebnis >= 0;
            }
        }

        private static bool gleich(object links, object rechts, bool genau)
        {
            // Two nulls compare equal here and one null against a value is unequal, so "=", "==",
            // "!=" and INLIST always give a truth value; in FoxPro any comparison with a .NULL.
            // operand yields .NULL.
            if (links == null || rechts == null) return links == null && rechts == null;
            if (links is double || rechts is double || links is DateTime || rechts is DateTime || links is bool || rechts is bool)
            {
                return ordne(links, rechts) == 0;
            }

            string a = alsText(links).TrimEnd(), b = alsText(rechts).TrimEnd();
            // FoxPro vergleicht mit "=" ohne SET EXACT nur bis zur Länge der rechten Seite
            return genau ? a == b : a.StartsWith(b, StringComparison.Ordinal);
        }

        private static int ordne(object links, object rechts)
        {
            if (links is DateTime || rechts is DateTime)
            {
                DateTime? a = alsDatum(links), b = alsDatum(rechts);
                if (a == null || b == null) throw new NichtAuswertbar();
                return a.Value.CompareTo(b.Value);
            }
            if (links is bool || rechts is bool)
            {
                return alsBool(links).CompareTo(alsBool(rechts));
            }
            if (links is double || rechts is double)
            {
                double? a = alsZahl(links), b = alsZahl(rechts);
                if (a == null || b == null) throw new NichtAuswertbar();
                return a.Value.CompareTo(b.Value);
            }

            return string.CompareOrdinal(alsText(links).TrimEnd(), alsText(rechts).TrimEnd());
        }

        private static bool alsBool(object wert)
        {
            if (wert is bool b) return b;
            if (wert is string s && bool.TryParse(s.Trim(), out bool gelesen)) return gelesen;
            throw new NichtAuswertbar();
        }

        private static double? alsZahl(object wert)
        {
            if (wert is double d) return d;
            if (wert is string s && double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double gelesen)) return gelesen;
            if (wert is string leer && leer.Trim().Length == 0) return 0;
            return null;
        }

        private static DateTime? alsDatum(object wert)
        {
            if (wert is DateTime d) return d;
            return wert is string s ? Tabellenablage.leseDatum(s) : null;
        }

        private static string alsText(object wert)
        {
            switch (wert)
            {
                case null: return string.Empty;
                case string s: return s;
                case double d: return d.ToString(CultureInfo.InvariantCulture);
                case DateTime dt: return dt.ToString("yyyy-MM-dd");
                case bool b: return b ? "true" : "false";
                default: return wert.ToString();
            }
        }

        #endregion
    }
}
