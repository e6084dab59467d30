// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// die Prüfungen der abgelegten Datensätze. Die sieben Prüfungen der Datenintegrität und die Angaben zu
// den Patienten (rufeProzedurAufParameter "datenintegritaet/…", gelesen von 021 Pruefung* über
// PruefungBasis.FuehrePruefungDurch: VFPData mit einem Element je Fund, Felder pat_nr, auf_dat, geb_dat,
// tod_dat, tag, anz, feldzus) und die Prüfung der DMP-Nummer (dmpexport/validiere_dmp_nummer, gelesen von
// ValidierungDmpNummer als Komma-Liste der Patientennummern).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace dpvdatenzugriff
{
    public partial class dpvdatenzugriff
    {
        /// <summary>
        /// Tabelle der stationären Behandlungstage (Wörterbuch tblStationaereTage), je Tag ein Datensatz mit
        /// dem Aufnahmedatum und der Nummer des Tages (tag)
        /// </summary>
        private const string TABELLESTATIONAERETAGE = "stat3";

        private const string FELDTAG = "tag";

        /// <summary>
        /// Speicherwert der stationären Terminart (TerminArt.SPEICHERWERTSTATIONAER)
        /// </summary>
        private const string ARTSTATIONAER = "S";

        /// <summary>
        /// Tabellen, die an einem Tag mehrere Datensätze halten, mit den Feldern, die einen davon bestimmen, so
        /// wie die Zusammenführung doppelter Datensätze (028 ImportAbgleichZusammenfuehrenDoppelteDatensaetze…)
        /// sie gruppiert: stationäre Tage nach dem Tag, das freie Schema (tblInsulinFrei) nach bisher/empfohlen
        /// und Uhrzeit; sie kommen als feldzus und feldzus2
        /// </summary>
        private static readonly Dictionary<string, string[]> _felderZusatzDoppelt = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            { TABELLESTATIONAERETAGE, new[] { FELDTAG } },
            { "freiins", new[] { "bis_empf", "zeit" } }
        };

        /// <summary>
        /// ruft die Prüfungen auf; false, wenn name keine davon ist
        /// </summary>
        private bool rufePruefungAuf(string name, object[] p, out object ergebnis)
        {
            string tabelle = Convert.ToString(p[0], CultureInfo.InvariantCulture) ?? string.Empty;
            List<XElement> funde;
            switch (name)
            {
                case "datenintegritaet/ermittledoppeltedatensaetzediabetik":
                    funde = Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLESTAMM))
                                          .GroupBy(x => wert(x, FELDPATIENT)).Where(x => x.Key.Length > 0 && x.Count() > 1)
                                          .Select(x => fund(x.Key, null, new XElement("anz", x.Count()))).ToList();
                    break;
                case "datenintegritaet/ermittledoppeltedatensaetze":
                    funde = ermittleDoppelteDatensaetze(tabelle);
                    break;
                case "datenintegritaet/ermittlefehlenderverlaufsdatensatz":
                    HashSet<string> termine = new HashSet<string>(zeilenMitDatum(TABELLEVERLAUF).Select(x => x.Item1 + "|" + x.Item2.ToString("yyyy-MM-dd")));
                    funde = zeilenMitDatum(tabelle).Where(x => !termine.Contains(x.Item1 + "|" + x.Item2.ToString("yyyy-MM-dd")))
                                                   .Select(x => fund(x.Item1, x.Item2)).ToList();
                    break;
                case "datenintegritaet/ermittlefehlendestationaeretage":
                    HashSet<string> tage = new HashSet<string>(zeilenMitDatum(TABELLESTATIONAERETAGE).Select(x => x.Item1 + "|" + x.Item2.ToString("yyyy-MM-dd")));
                    funde = zeilenMitDatum(TABELLEVERLAUF, x => Tabellenablage.werteGleich(Tabellenablage.feld(x, "art"), ARTSTATIONAER))
                            .Where(x => !tage.Contains(x.Item1 + "|" + x.Item2.ToString("yyyy-MM-dd")))
                            .Select(x => fund(x.Item1, x.Item2)).ToList();
                    break;
                case "datenintegritaet/ermittlestationaeretagefehlendertag":
                    funde = ermittleFehlendeTage();
                    break;
                case "datenintegritaet/ermittleuntersuchungvorgeburt":
                    funde = ermittleDatumAusserhalb(tabelle, "geb_dat", (untersuchung, grenze) => untersuchung < grenze);
                    break;
                case "datenintegritaet/ermittleuntersuchungnachtod":
                    funde = ermittleDatumAusserhalb(tabelle, "tod_dat", (untersuchung, grenze) => untersuchung > grenze);
                    break;
                case "datenintegritaet/ermittlepatienteninfo":
                    HashSet<string> patienten = leseListe(p[0]);
                    funde = Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLESTAMM))
                                          .Where(x => patienten.Contains(wert(x, FELDPATIENT))).GroupBy(x => wert(x, FELDPATIENT))
                                          .Select(x => fund(x.Key, null, new XElement("name", Tabellenablage.feld(x.First(), "name") ?? string.Empty),
                                                            new XElement("vorname", Tabellenablage.feld(x.First(), "vorname") ?? string.Empty))).ToList();
                    break;
                case "dmpexport/validiere_dmp_nummer":
                    // (eigene Patientennummer, DMP-Nummer)
                    ergebnis = ermittlePatientenMitDmpNummer(zahl(p[0]).ToString(CultureInfo.InvariantCulture), Convert.ToString(p[1], CultureInfo.InvariantCulture));
                    return true;
                default:
                    ergebnis = null;
                    return false;
            }

            ergebnis = erstelleAntwort(funde, null);
            return true;
        }

        /// <summary>
        /// ein Fund der Prüfung: pat_nr, auf_dat (yyyy-MM-dd, wie Umrechner.setzeDatum es liest) und weitere Felder
        /// </summary>
        private static XElement fund(string patient, DateTime? datum, params XElement[] felder)
        {
            return new XElement("datenintegritaet", new XElement(FELDPATIENT, patient),
                                datum == null ? null : new XElement(FELDDATUM, datum.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)), felder);
        }

        /// <summary>
        /// die Datensätze einer Tabelle mit Patientennummer und Untersuchungsdatum, je Patient und Tag einmal
        /// </summary>
        private List<Tuple<string, DateTime>> zeilenMitDatum(string tabelle, Func<XElement, bool> bedingung = null)
        {
            return Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, tabelle))
                                 .Where(x => wert(x, FELDPATIENT).Length > 0 && datumZeile(x) != null && (bedingung == null || bedingung(x)))
                                 .Select(x => Tuple.Create(wert(x, FELDPATIENT), datumZeile(x).Value.Date))
                                 .Distinct().ToList();
        }

        /// <summary>
        /// Datensätze, die je Patient und Tag (und den Feldern, die einen Datensatz des Tages bestimmen) mehrfach
        /// vorkommen, mit ihrer Anzahl
        /// </summary>
        private List<XElement> ermittleDoppelteDatensaetze(string tabelle)
        {
            _felderZusatzDoppelt.TryGetValue(tabelle, out string[] zusatz);
            zusatz = zusatz ?? new string[0];
            return Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, tabelle))
                                 .Where(x => wert(x, FELDPATIENT).Length > 0 && datumZeile(x) != null)
                                 .GroupBy(x => string.Join("|", new[] { wert(x, FELDPATIENT), datumZeile(x).Value.ToString("yyyy-MM-dd") }.Concat(zusatz.Select(f => wert(x, f)))))
                                 .Where(x => x.Count() > 1)
                                 .Select(x => fund(wert(x.First(), FELDPATIENT), datumZeile(x.First()),
                                                   zusatz.Select((f, i) => new XElement(i == 0 ? "feldzus" : "feldzus2", (Tabellenablage.feld(x.First(), f) ?? string.Empty).Trim()))
                                                         .Concat(new[] { new XElement("anz", x.Count()) }).ToArray()))
                                 .ToList();
        }

        /// <summary>
        /// je stationärem Aufenthalt (Patient, Aufnahmedatum) die Nummern der Tage, die zwischen 1 und dem
        /// höchsten vorhandenen Tag fehlen
        /// </summary>
        private List<XElement> ermittleFehlendeTage()
        {
            List<XElement> funde = new List<XElement>();
            foreach (IGrouping<Tuple<string, DateTime>, XElement> aufenthalt in Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLESTATIONAERETAGE))
                                                                                   .Where(x => wert(x, FELDPATIENT).Length > 0 && datumZeile(x) != null)
                                                                                   .GroupBy(x => Tuple.Create(wert(x, FELDPATIENT), datumZeile(x).Value.Date)))
            {
                HashSet<int> vorhanden = new HashSet<int>(aufenthalt.Select(x => zahl(wert(x, FELDTAG))));
                funde.AddRange(Enumerable.Range(1, Math.Max(0, vorhanden.Max())).Where(x => !vorhanden.Contains(x))
                                         .Select(x => fund(aufenthalt.Key.Item1, aufenthalt.Key.Item2, new XElement(FELDTAG, x))));
            }

            return funde;
        }

        /// <summary>
        /// Untersuchungen der Tabelle, deren Datum zum Datum feldStamm des Patienten (Geburt, Tod) im Widerspruch steht
        /// </summary>
        private List<XElement> ermittleDatumAusserhalb(string tabelle, string feldStamm, Func<DateTime, DateTime, bool> widerspricht)
        {
            Dictionary<string, DateTime> grenzen = new Dictionary<string, DateTime>();
            foreach (XElement stamm in Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLESTAMM)).Where(x => datumZeile(x, feldStamm) != null))
            {
                grenzen[wert(stamm, FELDPATIENT)] = datumZeile(stamm, feldStamm).Value.Date;
            }

            return zeilenMitDatum(tabelle).Where(x => grenzen.ContainsKey(x.Item1) && widerspricht(x.Item2, grenzen[x.Item1]))
                                          .Select(x => fund(x.Item1, x.Item2, new XElement(feldStamm, grenzen[x.Item1].ToString("yyyy-MM-dd", CultureInfo.InvariantCulture))))
                                          .ToList();
        }

        /// <summary>
        /// die anderen Patienten, deren Stammdaten die DMP-Nummer (dmp_num) tragen, als Komma-Liste; leer, wenn keiner
        /// </summary>
        private string ermittlePatientenMitDmpNummer(string patient, string dmpNummer)
        {
            if (string.IsNullOrWhiteSpace(dmpNummer))
            {
                return string.Empty;
            }

            return string.Join(",", Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLESTAMM))
                                                  .Where(x => string.Equals((Tabellenablage.feld(x, "dmp_num") ?? string.Empty).Trim(), dmpNummer.Trim(), StringComparison.OrdinalIgnoreCase))
                                                  .Select(x => wert(x, FELDPATIENT)).Where(x => x.Length > 0 && x != patient)
                                                  .Distinct().OrderBy(x => zahl(x)));
        }
    }
}
