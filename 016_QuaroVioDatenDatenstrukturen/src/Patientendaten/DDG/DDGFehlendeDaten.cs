using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.DDG
{
    /// <summary>
    /// Daten zu einer "DDG-Anerkennung", Qualitätssicherung, bei der Patientendaten fehlen
    /// </summary>
    [DataContract(Name = BEZEICHNUNGXMLALIAS, Namespace = "")]
    public class DDGFehlendeDaten : BasisDaten
    {

        /// <summary>
        /// Fields filled from the "ddgfehlend" XML returned by "ladefehlendedatenddg".
        /// </summary>
        private string _namePatient;
        private string _vornamePatient;
        private DateTime _geburtsdatumPatient;
        private string _diabetesTyp;
        private string _artUntersuchung;
        private DateTime _datumUntersuchung;
        private string _fehlt;

        /// <summary>
        /// Der Bezeichnungsanfang des XML-Aliasnamens, der beim Laden und Speichern von Daten in der Datenbank verwendet wird
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "ddgfehlend";

        /// <summary>
        /// Prozedurname zum Abruf
        /// </summary>
        private const string BEZEICHNUNGPROZEDURZUGRIFF = "ladefehlendedatenddg";

        #region Properties

        /// <summary>
        /// Property für das XML-Attribut "name": Name des Patienten
        /// </summary>
        [DataMember(Name = "name")]
        public string namePatient
        {
            get => _namePatient;
            set
            {
                _namePatient = value; HinweisEigenschaftGeaendert("namePatient");
            }
        }

        /// <summary>
        /// Property für das XML-Attribut "vorname": Vorname des Patienten
        /// </summary>
        [DataMember(Name = "vorname")]
        public string vornamePatient
        {
            get => _vornamePatient;
            set
            {
                _vornamePatient = value; HinweisEigenschaftGeaendert("vornamePatient");
            }
        }

        /// <summary>
        /// Property für das XML-Attribut "geb_dat": Geburtsdatum des Patienten
        /// </summary>
        [DataMember(Name = "geb_dat")]
        public DateTime geburtsdatumPatient
        {
            get => _geburtsdatumPatient;
            set
            {
                _geburtsdatumPatient = value; HinweisEigenschaftGeaendert("geburtsdatumPatient");
            }
        }

        /// <summary>
        /// Property für das XML-Attribut "diab_typ": DiabetesTyp des Patienten zum Zeitpunkt der Untersuchung; 1. Typ-1-DMP, 2-Typ-2-DMP
        /// </summary>
        [DataMember(Name = "diab_typ")]
        public string diabetesTyp
        {
            get => _diabetesTyp;
            set
            {
                _diabetesTyp = value; HinweisEigenschaftGeaendert("diabetesTyp");
            }
        }

        /// <summary>
        /// Property für das XML-Attribut "unt_art": Art der Untersuchung: Kind, SS oder DMP
        /// </summary>
        [DataMember(Name = "unt_art")]
        public string artUntersuchung
        {
            get => _artUntersuchung;
            set
            {
                _artUntersuchung = value; HinweisEigenschaftGeaendert("artUntersuchung");
            }
        }

        /// <summary>
        /// Property für das XML-Attribut "auf_dat": Datum der Untersuchung
        /// </summary>
        [DataMember(Name = "auf_dat")]
        public DateTime datumUntersuchung
        {
            get => _datumUntersuchung;
            set
            {
                _datumUntersuchung = value; HinweisEigenschaftGeaendert("datumUntersuchung");
            }
        }

        /// <summary>
        /// Property für das XML-Attribut "fehlt": Auskunft über fehlende Daten in Untersuchung
        /// E3F1-1; E3F1A-2; E3F2-3; E3F2A-4; E4F1-5; E4F1A-6; E4F2-7; E4F2A-8
        /// Bei DMP-Anmeldung muss FG F1A stehen (Anrechnung als DMP nur mit Datensatz der Universität
        /// Nachweis nur mit FG F2A)
        /// Kindheit bzw. SS: Dateneingabe nur für die Daten zum Zeitpunkt der Untersuchung möglich.
        ///                   Daten zu den Zeitpunkten der Folgeuntersuchungen sind später noch einzugeben.
        /// </summary>
        [DataMember(Name = "fehlt")]
        public string fehlt
        {
            get => _fehlt;
            set
            {
                _fehlt = value; HinweisEigenschaftGeaendert("fehlt");
            }
        }


        #endregion

        #region statische Methoden

        /// <summary>
        /// Abruf einer Liste von Patienten, für die fehlende Daten vorhanden sind
        /// </summary>
        /// <returns>Patientenliste zum Anzeigen im Screen</returns>
        public static PatientListe ladeDaten()
        {
            // Immediately replaced by the loaded list. The ForEach below relies on the load
            // returning a list.
            var liste = new DDGFehlendeDatenListe();
            var listePatienten = new PatientListe();

            // Liste holen
            liste = new DatenbehaelterDBF<DDGFehlendeDatenListe, DDGFehlendeDaten>
            {
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                vfpFunktion = BEZEICHNUNGPROZEDURZUGRIFF
            }.ladeListe();

            // Liste aufbereiten
            liste.ForEach(x =>
            {
                // Daten zusammenstellen
                var patient = new Patient();

                // Patientenstamm füttern
                patient.stamm = new Stamm();
                // No patient number is set in stamm; only names, birth date and diabetes type are
                // carried over from the record.
                patient.stamm.vorname = x.vornamePatient;
                patient.stamm.nachname = x.namePatient;
                patient.stamm.geburtsdatum = x.geburtsdatumPatient;
                // The diabetes type string from "diab_typ" is wrapped as a DiabetesTypFaul object.
                patient.stamm.diabetestypFaul = new DiabetesTypFaul(x.diabetesTyp);

                // Rest
                patient.unvollstaendigeDatenDDGAnerkennung = x;

                // ergänzte Patienten zur Liste hinzufügen
                listePatienten.Add(patient);
            });

            return listePatienten;
        }

        #endregion
    }
}
