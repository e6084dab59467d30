// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// die Ablage der Datensätze. Jede Tabelle ist eine Datei im Datenordner der Signatur, benannt wie
// die FoxPro-Tabelle, die die Aufrufer erwarten (<tabelle>.dbf, z.B. system\diction.dbf). Der
// Inhalt ist kein dBase-Format, sondern XML im VFPData-Aufbau: <VFPData> mit einem Element je
// Datensatz, so wie der Client es geschickt hat (CURSORTOXML-Form, Felder in der Reihenfolge des
// Datenvertrags).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace dpvdatenzugriff
{
    internal static class Tabellenablage
    {
        public const string DATEIENDUNG = ".dbf";
        public static readonly XNamespace NAMENSRAUMINSTANZ = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// alle Zugriffe auf die Tabellendateien laufen nacheinander (mehrere Sitzungen arbeiten gleichzeitig)
        /// </summary>
        public static readonly object Sperre = new object();

        /// <summary>
        /// wandelt eine Windows-Pfadangabe der Aufrufer (…\Datenbank\Daten) in einen Pfad dieses Systems
        /// </summary>
        public static string pfad(string angabe)
        {
            if (string.IsNullOrEmpty(angabe))
            {
                return angabe ?? string.Empty;
            }

            return Path.DirectorySeparatorChar == '\\' ? angabe : angabe.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// die Datei der Tabelle im Ordner; FoxPro-Tabellennamen hängen nicht von der Schreibweise ab (GrafikParameter.xml:
        /// "Verlauf"): eine vorhandene Datei und ihre Unterordner werden in jeder Schreibweise gefunden, eine neue heißt wie angegeben
        /// </summary>
        public static string dateiTabelle(string ordner, string tabelle)
        {
            string name = pfad(tabelle.Trim());
            if (!name.EndsWith(DATEIENDUNG, StringComparison.OrdinalIgnoreCase))
            {
                name += DATEIENDUNG;
            }

            if (Path.IsPathRooted(name))
            {
                return name;
            }

            string datei = ordner;
            foreach (string teil in name.Split(Path.DirectorySeparatorChar))
            {
                string genau = Path.Combine(datei, teil);
                if (!File.Exists(genau) && !Directory.Exists(genau) && Directory.Exists(datei))
                {
                    genau = Directory.EnumerateFileSystemEntries(datei).FirstOrDefault(x => string.Equals(Path.GetFileName(x), teil, StringComparison.OrdinalIgnoreCase)) ?? genau;
                }

                datei = genau;
            }

            return datei;
        }

        public static List<XElement> lade(string datei)
        {
            lock (Sperre)
            {
                if (!File.Exists(datei))
                {
                    return new List<XElement>();
                }

                XDocument dokument = XDocument.Load(datei);
                return dokument.Root.Elements().ToList();
            }
        }

        public static void speichere(string datei, IEnumerable<XElement> datensaetze)
        {
            lock (Sperre)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(datei));
                XElement wurzel = new XElement("VFPData", new XAttribute(XNamespace.Xmlns + "i", NAMENSRAUMINSTANZ.NamespaceName));
                wurzel.Add(datensaetze.Select(x => new XElement(x)));

                string temp = datei + ".neu";
                File.WriteAllText(temp, wurzel.ToString(), new UTF8Encoding(false));
                if (File.Exists(datei))
                {
                    File.Delete(datei);
                }

                File.Move(temp, datei);
            }
        }

        /// <summary>
        /// die Felder eines Datensatzes (direkte Unterelemente) nach Namen
        /// </summary>
        public static Dictionary<string, string> felder(XElement datensatz)
        {
            Dictionary<string, string> ergebnis = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (XElement feld in datensatz.Elements())
            {
                ergebnis[feld.Name.LocalName] = feld.Value;
            }

            return ergebnis;
        }

        public static string feld(XElement datensatz, string name)
        {
            return datensatz.Elements().FirstOrDefault(x => string.Equals(x.Name.LocalName, name, StringComparison.OrdinalIgnoreCase))?.Value;
        }

        public static void setzeFeld(XElement datensatz, string name, string wert)
        {
            XElement feld = datensatz.Elements().FirstOrDefault(x => string.Equals(x.Name.LocalName, name, StringComparison.OrdinalIgnoreCase));
            if (feld != null)
            {
                feld.RemoveAttributes();
                feld.Value = wert;
            }
        }

        /// <summary>
        /// liest ein Datum in den Formen, die Client und Datenverträge schreiben
        /// (dd.MM.yyyy, yyyy-MM-dd, yyyy-MM-ddTHH:mm:ss[.fff][zzz], yyyyMMdd)
        /// </summary>
        public static DateTime? leseDatum(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            text = text.Trim();
            string[] formate = { "d.M.yyyy", "d.M.yyyy H:mm:ss", "d.M.yyyy HH:mm", "yyyy-MM-dd", "yyyy-M-d", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss" };
            if (DateTime.TryParseExact(text, formate, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime datum))
            {
                return datum;
            }

            if (text.Contains('T') && DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTimeOffset mitZone))
            {
                return mitZone.DateTime;
            }

            return null;
        }

        /// <summary>
        /// ein Datum gleicht dem Termin: ohne Uhrzeit im Termin zählt nur der Tag
        /// </summary>
        public static bool datumGleich(string wert, string termin)
        {
            DateTime? a = leseDatum(wert), b = leseDatum(termin);
            if (a == null || b == null)
            {
                return string.Equals((wert ?? string.Empty).Trim(), (termin ?? string.Empty).Trim());
            }

            return termin.Contains('T') && b.Value.TimeOfDay != TimeSpan.Zero ? a.Value == b.Value : a.Value.Date == b.Value.Date;
        }

        /// <summary>
        /// schreibt ein Datum in der Form, die das Feld schon hat
        /// </summary>
        public static string schreibeDatumWie(string bisher, DateTime datum)
        {
            if (bisher != null && bisher.Contains('T'))
            {
                return datum.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            }

            if (bisher != null && bisher.Contains('.'))
            {
                return datum.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
            }

            return datum.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public static bool werteGleich(string a, string b)
        {
            a = (a ?? string.Empty).Trim();
            b = (b ?? string.Empty).Trim();
            if (double.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out double x)
                && double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out double y))
            {
                return x == y;
            }

            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reihenfolge zweier Feldwerte: Zahlen als Zahlen, Daten als Daten, sonst als Text
        /// </summary>
        public static int vergleicheWerte(string a, string b)
        {
            if (double.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out double x)
                && double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out double y))
            {
                return x.CompareTo(y);
            }

            DateTime? d1 = leseDatum(a), d2 = leseDatum(b);
            if (d1 != null && d2 != null)
            {
                return d1.Value.CompareTo(d2.Value);
            }

            return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
