// Stand-in für cgms-script.exe (Ressourcen\Python\cgms-script\), das Auswerteprogramm für
// Sensorexporte, das AufrufPython startet und das nicht im Repository liegt. Eigener Code: liest
// einen Sensorexport als Textdatei mit Trennzeichen (csv/txt) und schreibt die Messwerte so, wie
// der Server (speichereCGMDaten, importiereVorhandeneCGMSDaten) und der Client (CGMEinzelmessung)
// sie aus sensor.xml lesen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace CgmsSkript
{
    /// <summary>
    /// Aufruf: cgms-script.exe -o &lt;Protokoll&gt; -e &lt;sensor.xml&gt; -p &lt;basalrate.xml&gt; -i &lt;insulin.xml&gt;
    /// -d &lt;Sensordatei&gt; -k &lt;Kodierung&gt; -r &lt;Basalrate True/False&gt; -g &lt;Insulin True/False&gt; -s &lt;True/False&gt;
    /// </summary>
    class Programm
    {
        private static readonly string[] FORMATEZEITPUNKT =
        {
            "dd-MM-yyyy HH:mm", "dd-MM-yyyy HH:mm:ss", "dd.MM.yyyy HH:mm", "dd.MM.yyyy HH:mm:ss",
            "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm", "yyyy-MM-ddTHH:mm:ss",
            "dd/MM/yyyy HH:mm", "dd/MM/yyyy HH:mm:ss", "MM/dd/yyyy HH:mm", "yyyy/MM/dd HH:mm"
        };

        private class Messwert
        {
            public DateTime zeitpunkt;
            public double wert;
            public double scan;
            public string geraet;
        }

        static int Main(string[] args)
        {
            Dictionary<string, string> optionen = leseOptionen(args);
            List<string> protokoll = new List<string>();
            int rueckgabe = 0;
            try
            {
                string sensordatei = optionen["-d"];
                Encoding kodierung = holeKodierung(optionen.ContainsKey("-k") ? optionen["-k"] : "utf-8");
                protokoll.Add("Datei: " + sensordatei);
                protokoll.Add("Kodierung: " + kodierung.WebName);

                List<Messwert> messwerte = leseSensordatei(sensordatei, kodierung, protokoll);
                if (messwerte != null)
                {
                    schreibeSensordaten(optionen["-e"], messwerte);
                    protokoll.Add("Messwerte: " + messwerte.Count);
                }

                // Der Sensorexport enthält keine Pumpendaten: Basalrate (-r) und Insulin (-g) bleiben ohne Datei.
                if (istWahr(optionen, "-r"))
                {
                    protokoll.Add("Basalrate: keine Daten");
                }
                if (istWahr(optionen, "-g"))
                {
                    protokoll.Add("Insulin: keine Daten");
                }
            }
            catch (Exception ex)
            {
                protokoll.Add("Fehler: " + ex.Message);
                rueckgabe = 1;
            }

            if (optionen.ContainsKey("-o"))
            {
                File.WriteAllLines(optionen["-o"], protokoll);
            }
            return rueckgabe;
        }

        private static Dictionary<string, string> leseOptionen(string[] args)
        {
            Dictionary<string, string> optionen = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                optionen[args[i]] = args[i + 1];
            }
            return optionen;
        }

        private static bool istWahr(Dictionary<string, string> optionen, string option)
        {
            return optionen.ContainsKey(option) && string.Equals(optionen[option], "True", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Namen, wie sie KodierungsErkennung liefert (utf-8-sig, utf-16, utf-32, utf-8, cp1252)
        /// </summary>
        private static Encoding holeKodierung(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "utf-8-sig":
                case "utf-8":
                    return new UTF8Encoding(false);
                case "utf-16":
                    return Encoding.Unicode;
                case "utf-32":
                    return Encoding.UTF32;
                case "cp1252":
                    return Encoding.GetEncoding(1252);
                default:
                    return Encoding.GetEncoding(name);
            }
        }

        /// <summary>
        /// Sucht die Kopfzeile (Spalte für Zeitpunkt und Spalte für Glukosewerte) und liest die
        /// Zeilen darunter; null, wenn keine Kopfzeile erkannt wird
        /// </summary>
        private static List<Messwert> leseSensordatei(string pfad, Encoding kodierung, List<string> protokoll)
        {
            string[] zeilen = File.ReadAllLines(pfad, kodierung);
            for (int z = 0; z < zeilen.Length; z++)
            {
                char trenner = ermittleTrenner(zeilen[z]);
                List<string> kopf = teileZeile(zeilen[z], trenner).Select(x => x.Trim().ToLowerInvariant()).ToList();
                int spalteZeitpunkt = kopf.FindIndex(x => x.Contains("zeitstempel") || x.Contains("zeitpunkt") || x.Contains("timestamp"));
                int spalteDatum = kopf.FindIndex(x => x == "datum" || x == "date");
                int spalteUhrzeit = kopf.FindIndex(x => x == "uhrzeit" || x == "zeit" || x == "time");
                int spalteWert = kopf.FindIndex(x => (x.Contains("gluko") || x.Contains("gluco") || x.Contains("sensor"))
                                                     && !x.Contains("scan") && !x.Contains("streifen") && !x.Contains("strip"));
                int spalteScan = kopf.FindIndex(x => x.Contains("scan"));
                int spalteGeraet = kopf.FindIndex(x => x == "gerät" || x == "geraet" || x == "device");
                if ((spalteZeitpunkt < 0 && (spalteDatum < 0 || spalteUhrzeit < 0)) || (spalteWert < 0 && spalteScan < 0))
                {
                    continue;
                }

                List<Messwert> messwerte = new List<Messwert>();
                for (int i = z + 1; i < zeilen.Length; i++)
                {
                    List<string> felder = teileZeile(zeilen[i], trenner);
                    string textZeitpunkt = spalteZeitpunkt >= 0 ? holeFeld(felder, spalteZeitpunkt) : holeFeld(felder, spalteDatum) + " " + holeFeld(felder, spalteUhrzeit);
                    if (!DateTime.TryParseExact(textZeitpunkt.Trim(), FORMATEZEITPUNKT, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime zeitpunkt))
                    {
                        continue;
                    }
                    double wert = holeZahl(holeFeld(felder, spalteWert), trenner);
                    double scan = holeZahl(holeFeld(felder, spalteScan), trenner);
                    if (wert <= 0 && scan <= 0)
                    {
                        continue;
                    }
                    messwerte.Add(new Messwert { zeitpunkt = zeitpunkt, wert = wert, scan = scan, geraet = spalteGeraet >= 0 ? holeFeld(felder, spalteGeraet) : null });
                }
                protokoll.Add("Kopfzeile: " + (z + 1));
                return messwerte.OrderBy(x => x.zeitpunkt).ToList();
            }
            protokoll.Add("Keine Kopfzeile mit Zeitpunkt und Glukosewert gefunden");
            return null;
        }

        private static char ermittleTrenner(string zeile)
        {
            char[] kandidaten = { ';', '\t', ',' };
            return kandidaten.OrderByDescending(x => zeile.Count(c => c == x)).First();
        }

        private static List<string> teileZeile(string zeile, char trenner)
        {
            List<string> felder = new List<string>();
            StringBuilder feld = new StringBuilder();
            bool inAnfuehrung = false;
            foreach (char c in zeile)
            {
                if (c == '"')
                {
                    inAnfuehrung = !inAnfuehrung;
                }
                else if (c == trenner && !inAnfuehrung)
                {
                    felder.Add(feld.ToString());
                    feld.Clear();
                }
                else
                {
                    feld.Append(c);
                }
            }
            felder.Add(feld.ToString());
            return felder;
        }

        private static string holeFeld(List<string> felder, int spalte)
        {
            return spalte >= 0 && spalte < felder.Count ? felder[spalte].Trim() : string.Empty;
        }

        private static double holeZahl(string text, char trenner)
        {
            if (trenner != ',')
            {
                text = text.Replace(',', '.');
            }
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double zahl) ? zahl : 0;
        }

        /// <summary>
        /// VFPData mit einem Element vfpbasisuntersuchungsdaten je Messwert; die Felder in der
        /// Reihenfolge, in der der DataContractSerializer sie für CGMEinzelmessung liest
        /// </summary>
        private static void schreibeSensordaten(string pfad, List<Messwert> messwerte)
        {
            XmlWriterSettings einstellungen = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (XmlWriter schreiber = XmlWriter.Create(pfad, einstellungen))
            {
                schreiber.WriteStartElement("VFPData");
                foreach (Messwert messwert in messwerte)
                {
                    schreiber.WriteStartElement("vfpbasisuntersuchungsdaten");
                    // datum so, wie DatumsFunktionen.setzeZeitpunkt es liest (yyyy-MM-dd)
                    schreiber.WriteElementString("datum", messwert.zeitpunkt.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                    if (!string.IsNullOrEmpty(messwert.geraet))
                    {
                        schreiber.WriteElementString("geraet", messwert.geraet);
                    }
                    schreiber.WriteElementString("scan", XmlConvert.ToString(messwert.scan));
                    schreiber.WriteElementString("uhrzeit", messwert.zeitpunkt.ToString("HH:mm", CultureInfo.InvariantCulture));
                    schreiber.WriteElementString("wert", XmlConvert.ToString(messwert.wert));
                    schreiber.WriteElementString("zeitpunkt", messwert.zeitpunkt.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
                    schreiber.WriteEndElement();
                }
                schreiber.WriteEndElement();
            }
        }
    }
}
