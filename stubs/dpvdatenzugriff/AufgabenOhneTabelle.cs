// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// die Speicheraufgaben, die keine Tabelle senden, weil die Komponente sie kennt; Tabellen und Zeilen folgen
// aus dem Aufrufer und den Ladeaufgaben, die dieselben Daten lesen. speicherefreiesschema (FreiesSchema: die
// Einträge eines Tages in freiins), speichereeigenemaske (EigeneMaske: Maske, Reiter aus sonstige1 und
// Steuerelemente aus sonstige2 unter em_id; loescheeigenemaske entfernt alle drei) und aenderenamen
// (Stamm.anpassungName: Name und Vorname des Patienten in seinen Datensätzen der übrigen Tabellen).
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
        /// die Tabellen (Wörterbuch tblInsulinFrei, tblSystemEigeneMaskeTabellenDefinition, …TabellenReiter,
        /// …TabelleSteuerelemente)
        /// </summary>
        private const string TABELLEFREIESSCHEMA = "freiins";
        private const string TABELLEEIGENEMASKEN = @"system\em_tabdef";
        private const string TABELLEEIGENEMASKEREITER = @"system\em_reiterdef";
        private const string TABELLEEIGENEMASKEELEMENTE = @"system\em_element";

        /// <summary>
        /// das Feld der ID einer eigenen Maske in Maske, Reitern und Steuerelementen
        /// </summary>
        private const string FELDEIGENEMASKE = "em_id";

        /// <summary>
        /// die Namensfelder, die Stamm und die Untersuchungsdaten (BasisUntersuchungsdatenPatient) teilen
        /// </summary>
        private static readonly string[] _felderName = { "name", "vorname" };

        /// <summary>
        /// führt die Speicheraufgaben ohne Tabelle aus; false, wenn die Aufgabe keine davon ist
        /// </summary>
        private bool fuehreAufgabeOhneTabelleAus(string funktion, Aufgabe aufgabe)
        {
            switch (funktion)
            {
                case "speicherefreiesschema":
                    speichereFreiesSchema(aufgabe);
                    return true;
                case "speichereeigenemaske":
                    ersetzeZeilenEigeneMaske(TABELLEEIGENEMASKEN, LCXMLERGEBNIS, aufgabe.patient);
                    ersetzeZeilenEigeneMaske(TABELLEEIGENEMASKEREITER, aufgabe.sonstige1, aufgabe.patient);
                    ersetzeZeilenEigeneMaske(TABELLEEIGENEMASKEELEMENTE, aufgabe.sonstige2, aufgabe.patient);
                    return true;
                case "loescheeigenemaske":
                    // sendet die Tabelle der Masken, aber kein Schlüsselfeld: die Maske mit ihren Reitern und Steuerelementen
                    foreach (string tabelle in new[] { TABELLEEIGENEMASKEN, TABELLEEIGENEMASKEREITER, TABELLEEIGENEMASKEELEMENTE })
                    {
                        ersetzeZeilenEigeneMaske(tabelle, null, aufgabe.patient);
                    }

                    return true;
                case "aenderenamen":
                    aendereNamen(aufgabe);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// speicherefreiesschema (FreiesSchema.speichereDatensatz): die gesendeten Einträge der Liste datenfilter ("b"
        /// bisherig, "e" empfohlen: Feld bis_empf) ersetzen die dieser Liste am Tag des Termins im Feld datum, das
        /// FreiesSchema.ladeTherapie und loeschedatensatz als Datumsfeld nennen
        /// </summary>
        private void speichereFreiesSchema(Aufgabe aufgabe)
        {
            DateTime? tag = Tabellenablage.leseDatum(aufgabe.termin);
            aufgabe.tabelle = TABELLEFREIESSCHEMA;
            aufgabe.bezdatum = "datum";
            aufgabe.termin = tag?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? aufgabe.termin;
            if (aufgabe.datenfilter.Length > 0)
            {
                aufgabe.datenfilter = "bis_empf == '" + aufgabe.datenfilter + "'";
            }

            speichereDatensaetze(aufgabe);
        }

        /// <summary>
        /// die Zeilen (xml) einer eigenen Maske tragen ihre ID (EigeneMaske.idMaske, in der Aufgabe als patient) und
        /// ersetzen die bisherigen der Maske, wie EigeneMaskeReiter.ladeReiter und EigeneMaskeSteuerelement.ladeSteuerelemente
        /// sie unter em_id laden; ohne xml bleiben keine
        /// </summary>
        private void ersetzeZeilenEigeneMaske(string tabelle, string xml, string idMaske)
        {
            if (idMaske.Length == 0)
            {
                return;
            }

            List<XElement> neue = leseDatensaetze(xml);
            neue.ForEach(x => Tabellenablage.setzeFeld(x, FELDEIGENEMASKE, idMaske));
            string datei = Tabellenablage.dateiTabelle(_datenordner, tabelle);
            lock (Tabellenablage.Sperre)
            {
                List<XElement> bestand = Tabellenablage.lade(datei);
                bestand.RemoveAll(x => Tabellenablage.werteGleich(Tabellenablage.feld(x, FELDEIGENEMASKE), idMaske));
                bestand.AddRange(neue);
                Tabellenablage.speichere(datei, bestand);
            }
        }

        /// <summary>
        /// aenderenamen (Stamm.anpassungName nach dem Speichern der Stammdaten): Name und Vorname des gesendeten
        /// Stammdatensatzes gehen in die Datensätze des Patienten, die diese Felder haben, in allen Tabellen der
        /// Patientendaten
        /// </summary>
        private void aendereNamen(Aufgabe aufgabe)
        {
            XElement stamm = leseDatensaetze(LCXMLERGEBNIS).FirstOrDefault();
            if (stamm == null || !aufgabe.hatId)
            {
                return;
            }

            lock (Tabellenablage.Sperre)
            {
                foreach (string datei in tabellenPatientendaten())
                {
                    List<XElement> bestand = Tabellenablage.lade(datei);
                    bool geaendert = false;
                    foreach (XElement datensatz in bestand.Where(x => Tabellenablage.werteGleich(Tabellenablage.feld(x, FELDPATIENT), aufgabe.patient)))
                    {
                        foreach (string feld in _felderName)
                        {
                            string neu = Tabellenablage.feld(stamm, feld), bisher = Tabellenablage.feld(datensatz, feld);
                            if (neu != null && bisher != null && bisher != neu)
                            {
                                Tabellenablage.setzeFeld(datensatz, feld, neu);
                                geaendert = true;
                            }
                        }
                    }

                    if (geaendert)
                    {
                        Tabellenablage.speichere(datei, bestand);
                    }
                }
            }
        }
    }
}
