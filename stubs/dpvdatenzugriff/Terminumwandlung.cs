// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// die Umwandlung eines Termins (rufeProzedurAufParameter "umwandlungtermin/…", gerufen über 029
// AufrufProzedur von 012 VmPatientSucheVerwaltungTermin): Terminart (art), Signatur (lokal/extern) oder
// Datum der Datensätze eines Untersuchungstags ändern, in den Tabellen der Patientendaten des Datenordners
// und seiner Unterordner em\ und cgms\ (die Ordner, die der Server als Patientendaten kennt,
// Server.LadeListeDatenbankdateien). Jede Änderung schreibt je Tabelle eine Zeile der Änderungshistorie
// (aenderng, Felder wie AenderungsHistorie sie liest); die Antwort ist false, wenn sich nichts geändert hat.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace dpvdatenzugriff
{
    public partial class dpvdatenzugriff
    {
        /// <summary>
        /// Tabelle der Änderungshistorie (031 aenderng, 016 AenderungsHistorie)
        /// </summary>
        private const string TABELLEHISTORIE = "aenderng";

        /// <summary>
        /// Unterordner des Datenordners mit Patientendaten (eigene Masken, Sensordaten)
        /// </summary>
        private static readonly string[] _ordnerPatientendaten = { "em", "cgms" };

        private const string ARTLABOR = "L";
        private const string ARTAMBULANT = "A";

        /// <summary>
        /// ruft die Umwandlungen auf; false, wenn name keine davon ist
        /// </summary>
        private bool rufeTerminumwandlungAuf(string name, object[] p, out object ergebnis)
        {
            string patient = zahl(p[0]).ToString(CultureInfo.InvariantCulture);
            switch (name)
            {
                case "umwandlungtermin/umwandlungtermin":
                    // (Patient, Datum, Art bisher, Nachname, Vorname, Benutzer, Version, Art neu)
                    ergebnis = aendereFeldTermin(patient, p[1], "art", Convert.ToString(p[2]), Convert.ToString(p[7]), p[5], p[6]);
                    return true;
                case "umwandlungtermin/umwandlungterminsignatur":
                    // (Patient, Datum, Signatur bisher, Benutzer, Version, Signatur neu)
                    ergebnis = aendereFeldTermin(patient, p[1], "signatur", Convert.ToString(p[2]), Convert.ToString(p[5]), p[3], p[4]);
                    return true;
                case "umwandlungtermin/aenderungartlaborzuambulant":
                    // (Patient, Datum, Benutzer, Version)
                    ergebnis = aendereFeldTermin(patient, p[1], "art", ARTLABOR, ARTAMBULANT, p[2], p[3]);
                    return true;
                case "umwandlungtermin/aenderungdatum":
                    // (Patient, Datum bisher, Datum neu, Benutzer, Version)
                    ergebnis = aendereDatumPatient(patient, p[1], p[2], p[3], p[4]);
                    return true;
                default:
                    ergebnis = null;
                    return false;
            }
        }

        /// <summary>
        /// die Tabellen der Patientendaten: im Datenordner und in seinen Unterordnern em\ und cgms\
        /// </summary>
        private IEnumerable<string> tabellenPatientendaten()
        {
            return tabellen(_datenordner).Concat(_ordnerPatientendaten.SelectMany(x => tabellen(Path.Combine(_datenordner, x))));
        }

        private static string datumTermin(object datum)
        {
            return datum is DateTime d ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : Convert.ToString(datum, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// setzt das Feld (art, signatur) der Datensätze des Patienten am Datum von bisher auf neu; eine Signatur
        /// steht als Datenvertrag (&lt;signatur&gt;&lt;_signatur&gt;…), der innerste Wert wird ersetzt
        /// </summary>
        private bool aendereFeldTermin(string patient, object datum, string feld, string bisher, string neu, object benutzer, object version)
        {
            string tag = datumTermin(datum);
            DateTime? tagDatum = Tabellenablage.leseDatum(tag);
            if (patient == "0" || tagDatum == null || string.IsNullOrWhiteSpace(bisher) || string.IsNullOrWhiteSpace(neu) || Tabellenablage.werteGleich(bisher, neu))
            {
                return false;
            }

            Aufgabe aufgabe = new Aufgabe { patient = patient, bezid = string.Empty, bezdatum = string.Empty, termin = tag };
            List<string> geaendert = new List<string>();
            lock (Tabellenablage.Sperre)
            {
                foreach (string datei in tabellenPatientendaten())
                {
                    List<XElement> bestand = Tabellenablage.lade(datei);
                    List<XElement> treffer = bestand.Where(x => passtSchluessel(x, aufgabe, true) && Tabellenablage.werteGleich(Tabellenablage.feld(x, feld), bisher)).ToList();
                    foreach (XElement datensatz in treffer)
                    {
                        XElement wert = datensatz.Elements().First(x => string.Equals(x.Name.LocalName, feld, StringComparison.OrdinalIgnoreCase));
                        wert.DescendantsAndSelf().Last(x => !x.HasElements).Value = neu;
                    }

                    if (treffer.Count > 0)
                    {
                        Tabellenablage.speichere(datei, bestand);
                        geaendert.Add(datei);
                    }
                }

                schreibeHistorie(patient, tagDatum.Value, geaendert, feld, bisher, benutzer, version);
            }

            return geaendert.Count > 0;
        }

        /// <summary>
        /// verlegt die Untersuchungen des Patienten vom bisherigen auf das neue Datum, in allen Tabellen der
        /// Patientendaten; die stationären Tage nicht, die der Aufrufer danach selbst unter dem bisherigen Datum
        /// speichert (VmPatientSucheVerwaltungTermin.AendereDatum). false, wenn nichts zu verlegen war
        /// </summary>
        private bool aendereDatumPatient(string patient, object datumBisher, object datumNeu, object benutzer, object version)
        {
            DateTime? neu = datumNeu is DateTime n ? n : Tabellenablage.leseDatum(Convert.ToString(datumNeu));
            string bisher = datumTermin(datumBisher);
            DateTime? bisherDatum = Tabellenablage.leseDatum(bisher);
            if (neu == null || patient == "0" || bisherDatum == null)
            {
                return false;
            }

            Aufgabe aufgabe = new Aufgabe { patient = patient, bezid = string.Empty, bezdatum = string.Empty, termin = bisher };
            List<string> geaendert = new List<string>();
            lock (Tabellenablage.Sperre)
            {
                foreach (string datei in tabellenPatientendaten().Where(x => !Path.GetFileNameWithoutExtension(x).Equals(TABELLESTATIONAERETAGE, StringComparison.OrdinalIgnoreCase)))
                {
                    List<XElement> bestand = Tabellenablage.lade(datei);
                    List<XElement> treffer = bestand.Where(x => passtSchluessel(x, aufgabe, true)).ToList();
                    foreach (XElement datensatz in treffer)
                    {
                        Tabellenablage.setzeFeld(datensatz, aufgabe.feldDatum, Tabellenablage.schreibeDatumWie(Tabellenablage.feld(datensatz, aufgabe.feldDatum), neu.Value));
                    }

                    if (treffer.Count > 0)
                    {
                        Tabellenablage.speichere(datei, bestand);
                        geaendert.Add(datei);
                    }
                }

                schreibeHistorie(patient, neu.Value, geaendert, FELDDATUM, bisherDatum.Value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture), benutzer, version);
            }

            return geaendert.Count > 0;
        }

        /// <summary>
        /// je geänderter Tabelle eine Zeile der Änderungshistorie mit dem bisherigen Wert des Feldes, die Felder in der
        /// Reihenfolge des Datenvertrags (AenderungsHistorie, nach Namen)
        /// </summary>
        private void schreibeHistorie(string patient, DateTime datum, IEnumerable<string> dateien, string feld, string alterWert, object benutzer, object version)
        {
            List<XElement> zeilen = dateien.Select(x => Path.GetFileNameWithoutExtension(x))
                                           .Where(x => !x.Equals(TABELLEHISTORIE, StringComparison.OrdinalIgnoreCase))
                                           .Select(x => new XElement("aendhist",
                                                                     new XElement("aenddate", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)),
                                                                     new XElement("alterwert", alterWert),
                                                                     new XElement("anwender", Convert.ToString(benutzer) ?? string.Empty),
                                                                     new XElement(FELDDATUM, datum.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
                                                                     new XElement("datei", x),
                                                                     new XElement("feldname", feld),
                                                                     new XElement(FELDPATIENT, patient),
                                                                     new XElement("version", Convert.ToString(version) ?? string.Empty),
                                                                     new XElement("wertlang", string.Empty)))
                                           .ToList();
            if (zeilen.Count > 0)
            {
                string datei = Tabellenablage.dateiTabelle(_datenordner, TABELLEHISTORIE);
                Tabellenablage.speichere(datei, Tabellenablage.lade(datei).Concat(zeilen));
            }
        }
    }
}
