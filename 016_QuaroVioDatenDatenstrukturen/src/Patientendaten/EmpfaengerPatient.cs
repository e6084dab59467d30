using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.BasisDatenzugriff.Interfaces;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.BasisDatenzugriff.Klassen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Die Klasse EmpfaengerPatient stellt die Daten einer Zuordnung eines Empfaengers zu einem Patienten dar
    /// </summary>
    [DataContract(Name = "empfpat", Namespace = "")]
    [Woerterbucheintrag("wbArztbriefempfaengerZuordnungen")]
    public class EmpfaengerPatient : BasisEingabe
    {

        #region Definition der Eigenschaften

        private int _patnummer;

        [DataMember(Name = "pat_nr")]
        [Woerterbucheintrag("Patientennummer")]
        public int patnummer
        {
            get => _patnummer;
            set
            {
                _patnummer = value;
                HinweisEigenschaftGeaendert(nameof(patnummer));
            }
        }

        private int _arztID;
        [DataMember(Name = "a_id")]
        [Woerterbucheintrag("wbArztNummer")]
        public int arztID
        {
            get => _arztID;
            // Unlike patnummer, this setter raises no change notification, so bound views are not
            // updated when arztID changes.
            set => _arztID = value;
        }

        #endregion

        #region Methoden der Klasse

        /// <summary>
        /// Bezeichnung für den Datenbehälter, z.B. in Warnungen
        /// </summary>
        public const string BEZEICHNUNGXMLALIAS = "empfpat";

        /// <summary>
        /// Standarkonstruktor
        /// Zugriff über die anderen Konstruktoren
        /// </summary>
        public EmpfaengerPatient()
        {
        }


        /// <summary>
        /// Lädt die Zuordnung der Empfänger zu dem übergebenen Patienten
        /// </summary>
        /// <param name="patnummer">Nummer des Patienten</param>
        /// <param name="pfad">gibt an, ob der Datensatz über die Standartprozedur oder eine andere geholt wird</param>
        /// <returns>Liefert die Liste der Zuordnungen der Empfänger zum Patienten</returns>
        public static EmpfaengerPatientListe ladeEmpfaengerZuordnung(int patnummer, string pfad)
        {
            // An empty string is passed as the second argument; the pfad parameter selects the
            // loading procedure.
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzListeBasisEingabe<EmpfaengerPatientListe, EmpfaengerPatient>(patnummer, string.Empty,
                pfad);
        }

        /// <summary>
        /// Speichert die Zuordnung von Empfängern zu einem Patienten
        /// </summary>
        /// <param name="liste">Liste mit den EmpfaengerPatient-Objekten</param>
        public static void speichereEmpfaengerZuordnung(EmpfaengerPatientListe liste)
        {
            // Saving goes straight through a DBF data container with its own procedure name
            // instead of the shared saving routine of the examination data.
            var datenbehaelter = new DatenbehaelterDBF<EmpfaengerPatientListe, EmpfaengerPatient>()
            {
                vfpFunktion = "importspeicherearztkett",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle
            };
            datenbehaelter.speichereDatensatz(liste);
        }

        /// <summary>
        /// <para>Importieren einer Empfängerliste (für Eingabeassistent oder ex-/import) vom Arzt.</para>
        /// </summary>
        /// <param name="patID">PatientenID</param>
        /// <param name="listEmpfaenger">Liste mit den Arztbriefempfängern</param>
        public static void speichereListeArztbriefempfaenger(int patID, EmpfaengerArztListe listEmpfaenger)
        {

            // A patient ID of -1 marks a patient without a number; nothing is saved in that case.
            if (patID == -1)
                return;

            // Speichern
            try
            {
                // This container stores EmpfaengerArzt entries under the patient ID, while the XML
                // alias and table are those of EmpfaengerPatient.
                var datenbehaelter = new DatenbehaelterDBF<EmpfaengerArztListe, EmpfaengerArzt>()
                {
                    xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                    vfpFunktion = "speicherezuordnung",
                    tabelle = _bezeichnungTabelle,
                    patient = patID
                };
                datenbehaelter.speichereDatensatz(listEmpfaenger);
            }
            catch (Exception ex)
            {
                // Errors are reported to the user and not rethrown, so callers cannot tell whether
                // saving succeeded.
                Fehlermeldungen.meldungNormal(ex);
            }
        }


        /// <summary>
        /// Name der Tabelle im VFP
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblArztbriefempfaengerPatient");
        #endregion
    }
}
