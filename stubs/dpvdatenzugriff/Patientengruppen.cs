// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// die frei wählbare Patientengruppe. "patientengruppe" (PatientengruppeDatensatz.sucheDatensaetze) sucht
// nach den Bedingungen der gewählten Elemente (sonstige1, je Element eine, mit "§" getrennt) unter den
// Untersuchungen der Patienten: je Untersuchung (verlauf, Alias verl) eine Zeile mit dem Stammdatensatz
// des Patienten (diabetik, Alias diab); die Zeile gehört zur Gruppe, wenn sie jede Bedingung erfüllt, und
// bringt die Felder aus sonstige2 in dieser Reihenfolge mit, denn der Aufrufer ordnet die Spalten den
// Elementen nach ihrer Stelle zu. sonstige5 ("von|bis") schließt die Patienten aus, die in diesem Zeitraum
// eine Untersuchung hatten ("im Zeitraum nicht dagewesen"). "ladePatgruppe" (Stamm.ladePatientengruppe)
// lädt die Stammdaten der Patienten, deren Nummern sonstige1 mit Kommas nennt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace dpvdatenzugriff
{
    public partial class dpvdatenzugriff
    {
        /// <summary>
        /// die Aliase, unter denen die Elemente die Felder der Stammdaten und der Untersuchung nennen
        /// (PatientengruppeSeitenListe.aktivierteElemente: diab.pat_nr, verl.auf_dat)
        /// </summary>
        private const string ALIASSTAMM = "diab";
        private const string ALIASVERLAUF = "verl";

        /// <summary>
        /// patientengruppe: die Untersuchungen mit Stammdaten, die alle Bedingungen erfüllen, mit den gesuchten Feldern
        /// </summary>
        private List<XElement> suchePatientengruppe(Aufgabe aufgabe)
        {
            List<Filterausdruck> bedingungen = aufgabe.sonstige1.Split('§')
                                                      .Where(x => !string.IsNullOrWhiteSpace(x))
                                                      .Select(x => Filterausdruck.lese(x.Trim()))
                                                      .Where(x => x != null)
                                                      .ToList();
            string[] felder = aufgabe.sonstige2.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
            HashSet<string> ausgeschlossen = patientenImZeitraum(wertAufgabe("sonstige5"));

            Dictionary<string, XElement> stammdaten = new Dictionary<string, XElement>();
            foreach (XElement stamm in Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLESTAMM)))
            {
                stammdaten[nummer(Tabellenablage.feld(stamm, FELDPATIENT))] = stamm;
            }

            List<XElement> ergebnis = new List<XElement>();
            IEnumerable<XElement> untersuchungen = Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLEVERLAUF))
                                                                 .OrderBy(x => Tabellenablage.feld(x, FELDPATIENT), Comparer<string>.Create(Tabellenablage.vergleicheWerte))
                                                                 .ThenBy(x => datumZeile(x));
            foreach (XElement untersuchung in untersuchungen)
            {
                string patient = nummer(Tabellenablage.feld(untersuchung, FELDPATIENT));
                if (!stammdaten.TryGetValue(patient, out XElement stamm) || ausgeschlossen.Contains(patient))
                {
                    continue;
                }

                Dictionary<string, string> zeile = verbindeFelder(stamm, untersuchung);
                if (bedingungen.All(x => x.erfuellt(zeile)))
                {
                    ergebnis.Add(new XElement("patgrupp", spaltenPatientengruppe(felder, zeile)));
                }
            }

            return ergebnis;
        }

        /// <summary>
        /// die Felder von Stammdaten und Untersuchung, je mit Alias (diab.name) und ohne (bei gleichem Namen gilt die Untersuchung)
        /// </summary>
        private static Dictionary<string, string> verbindeFelder(XElement stamm, XElement untersuchung)
        {
            Dictionary<string, string> zeile = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, XElement> teil in new[] { new KeyValuePair<string, XElement>(ALIASSTAMM, stamm), new KeyValuePair<string, XElement>(ALIASVERLAUF, untersuchung) })
            {
                foreach (KeyValuePair<string, string> feld in Tabellenablage.felder(teil.Value))
                {
                    zeile[teil.Key + "." + feld.Key] = feld.Value;
                    zeile[feld.Key] = feld.Value;
                }
            }

            return zeile;
        }

        /// <summary>
        /// je gesuchtes Feld eine Spalte in dessen Reihenfolge; ein Name, der schon vorkommt, bekommt den Alias davor
        /// </summary>
        private static IEnumerable<XElement> spaltenPatientengruppe(string[] felder, Dictionary<string, string> zeile)
        {
            HashSet<string> namen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string feld in felder)
            {
                string name = feld.Substring(feld.LastIndexOf('.') + 1);
                if (!namen.Add(name))
                {
                    name = feld.Replace('.', '_');
                    namen.Add(name);
                }

                yield return new XElement(name, zeile.TryGetValue(feld, out string wert) ? wert : string.Empty);
            }
        }

        /// <summary>
        /// die Nummern der Patienten mit einer Untersuchung im Zeitraum "von|bis" (FoxPro-Daten {^JJJJ-M-T}); leer ohne Zeitraum
        /// </summary>
        private HashSet<string> patientenImZeitraum(string zeitraum)
        {
            HashSet<string> patienten = new HashSet<string>();
            string[] grenzen = zeitraum.Split('|').Select(x => x.Trim('{', '}', '^', ' ')).ToArray();
            DateTime? von = grenzen.Length == 2 ? Tabellenablage.leseDatum(grenzen[0]) : null;
            DateTime? bis = grenzen.Length == 2 ? Tabellenablage.leseDatum(grenzen[1]) : null;
            if (von == null || bis == null)
            {
                return patienten;
            }

            foreach (XElement untersuchung in Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLEVERLAUF)))
            {
                DateTime? datum = datumZeile(untersuchung);
                if (datum != null && datum.Value.Date >= von.Value.Date && datum.Value.Date <= bis.Value.Date)
                {
                    patienten.Add(nummer(Tabellenablage.feld(untersuchung, FELDPATIENT)));
                }
            }

            return patienten;
        }

        /// <summary>
        /// ladePatgruppe: die Stammdaten der Patienten, deren Nummern sonstige1 nennt, jeder einmal
        /// </summary>
        private List<XElement> ladePatientengruppe(Aufgabe aufgabe)
        {
            HashSet<string> nummern = new HashSet<string>(aufgabe.sonstige1.Split(',').Select(nummer).Where(x => x.Length > 0));
            return Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLESTAMM))
                                 .Where(x => nummern.Contains(nummer(Tabellenablage.feld(x, FELDPATIENT))))
                                 .ToList();
        }

        /// <summary>
        /// eine Patientennummer ohne Leerzeichen und führende Nullen ("0042" wie "42")
        /// </summary>
        private static string nummer(string wert)
        {
            string text = (wert ?? string.Empty).Trim();
            return int.TryParse(text, out int zahl) ? zahl.ToString() : text;
        }
    }
}
