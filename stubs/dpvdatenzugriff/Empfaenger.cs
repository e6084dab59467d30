// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// die Arztbriefempfänger (Tabelle der Ärzte, Wörterbuch tblArztbriefempfaenger) und ihre Zuordnung zu
// Patienten (Wörterbuch tblArztbriefempfaengerPatient: je Zuordnung pat_nr und a_id, wie die Tabelle
// dpv_arzt_stamm der PostgreSQL-Schicht 031), so wie EmpfaengerArztListe und EmpfaengerPatient (016) sie
// laden und speichern.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace dpvdatenzugriff
{
    public partial class dpvdatenzugriff
    {
        /// <summary>
        /// Zuordnung der Arztbriefempfänger zu den Patienten (Wörterbuch tblArztbriefempfaengerPatient)
        /// </summary>
        private const string TABELLEZUORDNUNGARZT = "dpv_arzt_stamm";

        /// <summary>
        /// ladeArztbriefempfaengerListe: mit Patient die Ärzte, die dessen Zuordnungen nennen (Datenblatt,
        /// Patientensuche "empfaengersuche", Druckliste Arztbrief), sonst alle Ärzte des Ordners (Übersicht
        /// "empfaengerliste", Abgleich "empfaengerabgleich", Importordner ohne Kriterium). Die Kriterien nennen
        /// die Liste, keine Bedingung an die Datensätze.
        /// </summary>
        private List<XElement> ladeArztbriefempfaenger(Aufgabe aufgabe)
        {
            List<XElement> aerzte = Tabellenablage.lade(dateiAufgabe(aufgabe));
            if (!aufgabe.hatId)
            {
                return aerzte;
            }

            HashSet<string> zugeordnet = new HashSet<string>(Tabellenablage.lade(Tabellenablage.dateiTabelle(ordnerAufgabe(aufgabe), TABELLEZUORDNUNGARZT))
                                                                          .Where(x => Tabellenablage.werteGleich(Tabellenablage.feld(x, FELDPATIENT), aufgabe.patient))
                                                                          .Select(x => wert(x, "a_id")));
            return aerzte.Where(x => zugeordnet.Contains(wert(x, "a_id"))).ToList();
        }

        /// <summary>
        /// importspeicherearztkett (EmpfaengerPatient.speichereEmpfaengerZuordnung beim Import): die gesendeten
        /// Zuordnungen ersetzen die der Patienten, die sie nennen; die der übrigen Patienten bleiben
        /// </summary>
        private void speichereZuordnungImport(Aufgabe aufgabe)
        {
            List<XElement> neue = leseDatensaetze(LCXMLERGEBNIS);
            HashSet<string> patienten = new HashSet<string>(neue.Select(x => wert(x, FELDPATIENT)));
            string datei = dateiAufgabe(aufgabe);
            lock (Tabellenablage.Sperre)
            {
                List<XElement> bestand = Tabellenablage.lade(datei);
                bestand.RemoveAll(x => patienten.Contains(wert(x, FELDPATIENT)));
                bestand.AddRange(neue);
                Tabellenablage.speichere(datei, bestand);
            }
        }
    }
}
