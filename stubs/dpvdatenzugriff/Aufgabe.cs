// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// liest den Aufgabentext (LCXMLAUFGABEN), den der Client mit FoxProAustauschListe schreibt:
// <VFPData><austausch><vfpFunktion/><datenvertrag/><patient/><tabelle/>…</austausch></VFPData>.
using System;
using System.Linq;
using System.Xml.Linq;

namespace dpvdatenzugriff
{
    internal class Aufgabe
    {
        public string vfpFunktion;
        public string datenvertrag;
        public string patient;
        public string tabelle;
        public string kriterium;
        public string datenfilter;
        public string termin;
        public string bezid;
        public string bezdatum;
        public string sortfeld;
        public string sonstige1;
        public string sonstige2;
        public string anwender;
        public string verzeichnis;
        public int filterjahr;
        public string computername;

        /// <summary>
        /// die Verläufe des Patienten, wenn eine Bedingung den Alias v. nennt (der Verlauf am Tag des Datensatzes)
        /// </summary>
        public System.Collections.Generic.List<XElement> besuche;

        public static Aufgabe lese(string xmlAufgaben)
        {
            XElement austausch = XDocument.Parse(xmlAufgaben).Descendants().First(x => x.Name.LocalName == "austausch");

            string wert(string name) => austausch.Elements().FirstOrDefault(x => x.Name.LocalName == name)?.Value.Trim() ?? string.Empty;

            int.TryParse(wert("filterjahr"), out int jahr);
            return new Aufgabe
            {
                vfpFunktion = wert("vfpFunktion"),
                datenvertrag = wert("datenvertrag"),
                patient = wert("patient"),
                tabelle = wert("tabelle"),
                kriterium = wert("kriterium"),
                datenfilter = wert("datenfilter"),
                termin = wert("termin"),
                bezid = wert("bezid"),
                bezdatum = wert("bezdatum"),
                sortfeld = wert("sortfeld"),
                sonstige1 = wert("sonstige1"),
                sonstige2 = wert("sonstige2"),
                anwender = wert("anwender"),
                verzeichnis = wert("verzeichnis"),
                filterjahr = jahr,
                computername = wert("computername")
            };
        }

        /// <summary>
        /// das Schlüsselfeld des Datensatzes: bezid, sonst die Patientennummer
        /// </summary>
        public string feldId => bezid.Length > 0 ? bezid : "pat_nr";

        /// <summary>
        /// das Datumsfeld des Datensatzes: bezdatum, sonst das Untersuchungsdatum
        /// </summary>
        public string feldDatum => bezdatum.Length > 0 ? bezdatum : "auf_dat";

        /// <summary>
        /// ob die Aufgabe einen Schlüsselwert nennt ("0" heißt: kein Patient gesetzt)
        /// </summary>
        public bool hatId => bezid.Length > 0 ? patient.Length > 0 : patient.Length > 0 && patient != "0";
    }
}
