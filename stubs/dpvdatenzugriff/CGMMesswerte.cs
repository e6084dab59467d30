// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// die Prozedur speicherecgmmesswert, die die Messwerte eines Sensorexports ablegt. Die Aufrufer
// (CGMEinzelmessung.speichereDatensatz im Client, CGMEinzelmessung.ladeDatenAlsXml für
// Server.importiereVorhandeneCGMSDaten) nennen den Patienten in der Aufgabe, nicht in den
// Messwerten; der Server-Weg nennt keine Tabelle.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace dpvdatenzugriff
{
    public partial class dpvdatenzugriff
    {
        /// <summary>
        /// Tabelle der CGM-Messwerte, aus der die Ladeaufgaben (ladecgmsprofil, Wörterbuch tblCGMSWerte) lesen
        /// </summary>
        private const string TABELLECGMMESSWERTE = "cgmsmesswert";

        /// <summary>
        /// legt die Messwerte aus LCXMLERGEBNIS beim Patienten der Aufgabe ab: ein Messwert ersetzt den
        /// Messwert des Patienten mit demselben Zeitpunkt, die übrigen Messwerte des Patienten bleiben
        /// </summary>
        private void speichereCGMMesswerte(Aufgabe aufgabe)
        {
            string datei = Tabellenablage.dateiTabelle(ordnerAufgabe(aufgabe), aufgabe.tabelle.Length > 0 ? aufgabe.tabelle : TABELLECGMMESSWERTE);
            List<XElement> neue = leseDatensaetze(LCXMLERGEBNIS);
            if (aufgabe.hatId)
            {
                neue.ForEach(x => Tabellenablage.setzeFeld(x, aufgabe.feldId, aufgabe.patient));
            }

            lock (Tabellenablage.Sperre)
            {
                List<XElement> bestand = Tabellenablage.lade(datei);
                HashSet<string> schluessel = new HashSet<string>(neue.Select(schluesselMesswert));
                bestand.RemoveAll(x => schluessel.Contains(schluesselMesswert(x)));
                bestand.AddRange(neue);
                Tabellenablage.speichere(datei, bestand);
            }
        }

        /// <summary>
        /// Patient und Zeitpunkt eines Messwerts
        /// </summary>
        private static string schluesselMesswert(XElement messwert)
        {
            return (Tabellenablage.feld(messwert, "pat_nr") ?? string.Empty).Trim() + "|" + Tabellenablage.leseDatum(Tabellenablage.feld(messwert, "zeitpunkt"));
        }
    }
}
