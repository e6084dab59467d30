// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// der Export einer Tabelle (rufeProzedurAufParameter "datenexport/datenexport", gerufen von 025
// Server.ladeDatenbankdatei für 007 VmDatenExportEigeneAuswertungen, VmDatenExportStatistik und 003
// ExportArztbriefempfaenger) und die Liste der Statistikdateien (statistik/ladeStatistikDateien). Der
// Export legt eine Kopie unter Datenbank\Temp ab, die der Server einpackt und löscht: csv, dBase (dbf)
// oder für Excel (xls) VFPData-Dateien <tabelle>_N.xml, aus denen der Client die Excel-Datei schreibt
// (ExcelExportMitBeschreibungBasis: Spalten nach dem ersten Datensatz, Werte nach ihrer Stelle).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace dpvdatenzugriff
{
    public partial class dpvdatenzugriff
    {
        /// <summary>
        /// Zeilen je Excel-Datei: die Zeilen eines Arbeitsblatts (xlsx, XSSFWorkbook) ohne die Kopfzeile
        /// </summary>
        private const int ZEILENJEXMLDATEI = 1048575;

        /// <summary>
        /// Ordner der Statistikdateien (ExportDatenbankStatistik.pfadMitDaten)
        /// </summary>
        private const string ORDNERSTATISTIK = "statist";

        /// <summary>
        /// Art der eigenen Auswertung ohne Personenbezug (AuflistungenExportEigeneAuswertungen.exportEigeneAuswertungenArt)
        /// </summary>
        private const string EXPORTANONYM = "exportAnonym";

        /// <summary>
        /// Felder, die einen Patienten erkennen lassen (Name, Anschrift, Kontakt, Geburt, Versicherten- und Fallnummern);
        /// der anonyme Export und die anonyme Datensicherung (schreibeAnonym) lassen sie aus
        /// </summary>
        private static readonly HashSet<string> _felderPersonenbezug = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "name", "vorname", "geb_name", "titel", "vorsatzwor", "geb_dat", "strasse", "adrzusatz", "zustellanw", "plz", "ort",
            "tel", "handy", "email", "adr_notiz", "kversnr", "hvname", "hvvorname", "hvgeb_dat", "kis_patid", "dmp_num", "fqsdpatnr"
        };

        /// <summary>
        /// ruft Export und Liste der Statistikdateien auf; false, wenn name keine davon ist
        /// </summary>
        private bool rufeDatenexportAuf(string name, object[] p, out object ergebnis)
        {
            switch (name)
            {
                case "datenexport/datenexport":
                    // (Format, Art des Exports, Tabelle, Unterordner, Art der eigenen Auswertung)
                    ergebnis = exportiereTabelle(Convert.ToString(p[0]) ?? string.Empty, Convert.ToString(p[2]) ?? string.Empty, Convert.ToString(p[3]) ?? string.Empty,
                                                 string.Equals(Convert.ToString(p[4]), EXPORTANONYM, StringComparison.OrdinalIgnoreCase));
                    return true;
                case "statistik/ladestatistikdateien":
                    string ordner = Path.Combine(_datenordner, ORDNERSTATISTIK);
                    ergebnis = Directory.Exists(ordner) ? string.Join(",", Directory.GetFiles(ordner, "*" + Tabellenablage.DATEIENDUNG).OrderBy(x => x)) : string.Empty;
                    return true;
                default:
                    ergebnis = null;
                    return false;
            }
        }

        /// <summary>
        /// schreibt die Tabelle (im Unterordner des Datenordners) im Format nach Datenbank\Temp und liefert den Pfad,
        /// für Excel das Muster &lt;tabelle&gt;_*.xml; leer, wenn es die Tabelle nicht gibt
        /// </summary>
        private string exportiereTabelle(string format, string tabelle, string unterordner, bool anonym)
        {
            string quelle = Tabellenablage.dateiTabelle(ordnerVerzeichnis(unterordner), tabelle);
            if (tabelle.Length == 0 || !File.Exists(quelle))
            {
                return string.Empty;
            }

            List<XElement> zeilen = Tabellenablage.lade(quelle);
            if (anonym)
            {
                zeilen = anonymisiere(zeilen);
            }

            // alle Zeilen mit denselben Feldern in derselben Reihenfolge
            List<string> felder = zeilen.SelectMany(x => x.Elements().Select(f => f.Name.LocalName)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            List<string[]> werte = zeilen.Select(x => felder.Select(f => (Tabellenablage.feld(x, f) ?? string.Empty).Trim()).ToArray()).ToList();

            string ziel = Path.Combine(Path.GetDirectoryName(_datenwurzel.TrimEnd(Path.DirectorySeparatorChar)), "Temp");
            Directory.CreateDirectory(ziel);
            string name = Path.GetFileNameWithoutExtension(quelle);
            switch (format.ToLowerInvariant())
            {
                case "csv":
                    string dateiCsv = Path.Combine(ziel, name + ".csv");
                    File.WriteAllText(dateiCsv, string.Concat(new[] { felder.ToArray() }.Concat(werte).Select(x => string.Join(",", x.Select(w => "\"" + w.Replace("\"", "\"\"") + "\"")) + "\r\n")),
                                      new UTF8Encoding(true));
                    return dateiCsv;
                case "dbf":
                    string dateiDbf = Path.Combine(ziel, name + ".dbf");
                    schreibeDbase(dateiDbf, felder, werte);
                    return dateiDbf;
                case "xls":
                    if (werte.Count == 0)
                    {
                        return string.Empty;
                    }

                    foreach (string alt in Directory.GetFiles(ziel, name + "_*.xml"))
                    {
                        File.Delete(alt);
                    }

                    for (int teil = 0; teil * ZEILENJEXMLDATEI < werte.Count; teil++)
                    {
                        XElement wurzel = new XElement("VFPData", werte.Skip(teil * ZEILENJEXMLDATEI).Take(ZEILENJEXMLDATEI)
                                                                       .Select(x => new XElement(name, felder.Select((f, i) => new XElement(f, x[i])))));
                        File.WriteAllText(Path.Combine(ziel, name + "_" + (teil + 1) + ".xml"), wurzel.ToString(), new UTF8Encoding(false));
                    }

                    return Path.Combine(ziel, name + "_*.xml");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// ohne die Felder mit Personenbezug; ein Datensatz eines Patienten bekommt dafür dessen Geschlecht, Diabetestyp,
        /// Alter und Diabetesdauer (in Jahren am Untersuchungsdatum, sonst heute), die Felder, die
        /// ExcelEigeneAuswertungen beschriftet (geschl, diab_typ, pat_alter, diab_dauer)
        /// </summary>
        private List<XElement> anonymisiere(List<XElement> zeilen)
        {
            Dictionary<string, XElement> stammdaten = Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLESTAMM))
                                                                    .GroupBy(x => wert(x, FELDPATIENT)).ToDictionary(x => x.Key, x => x.First());
            List<XElement> ergebnis = new List<XElement>();
            foreach (XElement zeile in zeilen)
            {
                XElement anonym = new XElement(zeile.Name, zeile.Elements().Where(x => !_felderPersonenbezug.Contains(x.Name.LocalName)).Select(x => new XElement(x)));
                if (hatFeld(zeile, FELDPATIENT) && stammdaten.TryGetValue(wert(zeile, FELDPATIENT), out XElement stamm))
                {
                    DateTime bezug = datumZeile(zeile) ?? DateTime.Today;
                    foreach (string feld in new[] { "geschl", "diab_typ" }.Where(x => !hatFeld(anonym, x)))
                    {
                        anonym.Add(new XElement(feld, Tabellenablage.feld(stamm, feld) ?? string.Empty));
                    }

                    anonym.Add(new XElement("pat_alter", jahreBis(datumZeile(stamm, "geb_dat"), bezug)),
                               new XElement("diab_dauer", jahreBis(datumZeile(stamm, "dia_dat"), bezug)));
                }

                ergebnis.Add(anonym);
            }

            return ergebnis;
        }

        /// <summary>
        /// die vollen Jahre vom Datum bis zum Bezugstag; leer ohne Datum
        /// </summary>
        private static string jahreBis(DateTime? datum, DateTime bezug)
        {
            if (datum == null)
            {
                return string.Empty;
            }

            int jahre = bezug.Year - datum.Value.Year;
            if (bezug.Date < datum.Value.Date.AddYears(jahre))
            {
                jahre--;
            }

            return jahre.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// schreibt eine dBase-III-Tabelle: jedes Feld als Zeichenfeld (C) so breit wie sein längster Wert (höchstens
        /// 254 Zeichen), Feldnamen mit höchstens 10 Zeichen, Zeichen in Windows-1252 (ANSI)
        /// </summary>
        private static void schreibeDbase(string datei, List<string> felder, List<string[]> werte)
        {
            Encoding kodierung = Encoding.GetEncoding(1252);
            int[] breiten = felder.Select((f, i) => Math.Min(254, Math.Max(1, werte.Select(x => kodierung.GetByteCount(x[i])).DefaultIfEmpty(0).Max()))).ToArray();
            List<string> namen = new List<string>();
            foreach (string feld in felder)
            {
                string kurz = feld.Length > 10 ? feld.Substring(0, 10) : feld;
                for (int n = 1; namen.Contains(kurz, StringComparer.OrdinalIgnoreCase); n++)
                {
                    kurz = feld.Substring(0, Math.Min(feld.Length, 8)) + n.ToString("00", CultureInfo.InvariantCulture);
                }

                namen.Add(kurz);
            }

            using (BinaryWriter schreiber = new BinaryWriter(File.Create(datei)))
            {
                DateTime heute = DateTime.Today;
                schreiber.Write((byte)0x03);
                schreiber.Write(new[] { (byte)(heute.Year - 1900), (byte)heute.Month, (byte)heute.Day });
                schreiber.Write(werte.Count);
                schreiber.Write((short)(32 + 32 * felder.Count + 1));
                schreiber.Write((short)(1 + breiten.Sum()));
                schreiber.Write(new byte[17]);
                schreiber.Write((byte)0x57);
                schreiber.Write(new byte[2]);
                for (int i = 0; i < felder.Count; i++)
                {
                    byte[] name = new byte[11];
                    Encoding.ASCII.GetBytes(namen[i].ToUpperInvariant()).CopyTo(name, 0);
                    schreiber.Write(name);
                    schreiber.Write((byte)'C');
                    schreiber.Write(new byte[4]);
                    schreiber.Write((byte)breiten[i]);
                    schreiber.Write(new byte[15]);
                }

                schreiber.Write((byte)0x0D);
                foreach (string[] zeile in werte)
                {
                    schreiber.Write((byte)' ');
                    for (int i = 0; i < felder.Count; i++)
                    {
                        byte[] wert = Enumerable.Repeat((byte)' ', breiten[i]).ToArray();
                        byte[] text = kodierung.GetBytes(zeile[i]);
                        Array.Copy(text, wert, Math.Min(text.Length, breiten[i]));
                        schreiber.Write(wert);
                    }
                }

                schreiber.Write((byte)0x1A);
            }
        }
    }
}
