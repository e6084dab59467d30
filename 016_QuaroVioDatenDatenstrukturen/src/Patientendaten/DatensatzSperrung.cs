/*
 * Record of a lock on one data row: when it was set, the row's ident number, the user, the table
 * and a computer string. computer is split on a backslash into computername and computernutzer.
 * Those two are computed on each read and are therefore announced together whenever computer
 * changes. ladeDatensatz reads one such record through DatenbehaelterDBF with the call
 * ladesperrung.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Kapselt die Daten, die für eine Löschung von Patienten benötigt wird.
    /// </summary>
    [DataContract(Name = "crsdssperre", Namespace = "")]
    public class DatensatzSperrung : BasisEingabe
    {
        private const string BEZEICHNUNGXMLALIAS = "crsdssperre";

        /// <summary>
        /// Localized table label, read once from SprachDateien on first use of the type;
        /// ladeDatensatz passes it as the container's tabelle.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblDatensatzSperrung");

        private System.DateTime? _zeitstempelSperrung;
        private int _identNrDatensatz;
        private string _benutzername;
        private string _vfpTabelle;
        private string _computer;

        [DataMember(Name = "sperrdat")]
        [QuaroVio.Allgemein.AttributKlassen.Woerterbucheintrag("wbZeitpunktSperreDatensatz")]
        public System.DateTime? zeitstempelSperrung
        {
            get
            {
                return _zeitstempelSperrung;
            }
            set
            {
                _zeitstempelSperrung = value;
                HinweisEigenschaftGeaendert(nameof(zeitstempelSperrung));
            }
        }

        [DataMember(Name = "identnr")]
        [QuaroVio.Allgemein.AttributKlassen.Woerterbucheintrag("wbID")]
        public int identNrDatensatz
        {
            get
            {
                return _identNrDatensatz;
            }
            set
            {
                _identNrDatensatz = value;
                HinweisEigenschaftGeaendert(nameof(identNrDatensatz));
            }
        }

        [DataMember(Name = "anwender")]
        [QuaroVio.Allgemein.AttributKlassen.Woerterbucheintrag("wbBenutzer")]
        public string benutzername
        {
            get
            {
                return _benutzername;
            }
            set
            {
                _benutzername = value;
                HinweisEigenschaftGeaendert(nameof(benutzername));
            }
        }

        [DataMember(Name = "datei")]
        [QuaroVio.Allgemein.AttributKlassen.Woerterbucheintrag("wbTabelle")]
        public string vfpTabelle
        {
            get
            {
                return _vfpTabelle;
            }
            set
            {
                _vfpTabelle = value;
                HinweisEigenschaftGeaendert(nameof(vfpTabelle));
            }
        }

        [DataMember(Name = "computer")]
        [QuaroVio.Allgemein.AttributKlassen.Woerterbucheintrag("wbComputername")]
        public string computer
        {
            get
            {
                return _computer;
            }
            set
            {
                // The two derived properties have no storage of their own. Their change notices
                // must be raised here, or listeners are never told that they changed.
                _computer = value;
                HinweisEigenschaftGeaendert(nameof(computer));
                HinweisEigenschaftGeaendert(nameof(computername));
                HinweisEigenschaftGeaendert(nameof(computernutzer));
            }
        }

        public string computername
        {
            get
            {
                return splitteComputer(0);
            }
        }

        public string computernutzer
        {
            get
            {
                return splitteComputer(1);
            }
        }

        private string splitteComputer(int index)
        {
            string ergebnis = string.Empty;
            if (!string.IsNullOrEmpty(computer))
            {
                string[] werte = computer.Split('\\');
                if (werte.Length == 2)
                {
                    ergebnis = werte[index];
                }
            }
            return ergebnis;
        }

        /// <summary>
        /// Lade einen Sperrungsdatensatz aus der Datenbank.
        /// </summary>
        /// <param name="id">ID des zu sperrenden Patienten</param>
        /// <param name="tabelle">Tabelle, in der gesperrt wird</param>
        /// <returns>ein DatensatzSperrung Objekt</returns>
        public static DatensatzSperrung ladeDatensatz(int id, string tabelle)
        {
            // The id goes to patient and the caller's tabelle argument goes to datenFilter. The
            // container's own tabelle is the fixed lock-table label, so the argument acts only as
            // a filter value.
            DatensatzSperrung ladeErgebnis = new DatenbehaelterDBF<DatensatzSperrungListe, DatensatzSperrung>
            {
                vfpFunktion = "ladesperrung",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                patient = id,
                datenFilter = tabelle
            }.ladeDatensatz();
            return ladeErgebnis;
        }
    }
}
