using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenzugriff;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Watchdog
{
    /// <summary>
    /// Patientendaten für die Prüfung einer Patientenliste nach Watchdog-Hinweisen
    /// </summary>
    [DataContract(Name = BEZEICHNUNGXMLALIAS, Namespace = "")]
    public class WatchdogPruefungPatient : BasisDaten    
    {
        /// <summary>
        /// Fields filled from the "watchdogpruefung" XML. The two lists are derived afterwards in
        /// ladeDaten and are not serialized.
        /// </summary>
        private int _idPatient;
        private string _namePatient;
        private string _vornamePatient;
        private DateTime _geburtsdatumPatient;
        private string _watchdog_ids;
        private WatchdogDefinitionVFPListe _lstWatchdogs;
        private WatchdogKategorieListe _lstKategorien;

        /// <summary>
        /// Der Bezeichnungsanfang des XML-Aliasnamens, der beim Laden und Speichern von Daten in der Datenbank verwendet wird
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "watchdogpruefung";

        #region Properties

        /// <summary>
        /// Property für das XML-Attribut "pat_nr": Patientennummer
        /// </summary>
        [DataMember(Name = "pat_nr")]
        public int idPatient
        {
            get => _idPatient;
            set
            {
                _idPatient = value; HinweisEigenschaftGeaendert("idPatient");
            }
        }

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
        /// Property für das XML-Attribut "wd_ids": Kennungen der Watchdogs des Patienten
        /// </summary>
        [DataMember(Name = "wd_ids")]
        public string watchdog_ids
        {
            get => _watchdog_ids;
            set
            {
                _watchdog_ids = value; HinweisEigenschaftGeaendert("watchdog_ids");
            }
        }

        /// <summary>
        /// Liste mit den Watchdogs des Patienten
        /// </summary>
        public WatchdogDefinitionVFPListe lstWatchdogs
        {
            get => _lstWatchdogs;
            set
            {
                _lstWatchdogs = value; HinweisEigenschaftGeaendert("lstWatchdogs");
            }
        }

        /// <summary>
        /// Liste mit den Kategorien der Watchdogs des Patienten
        /// </summary>
        public WatchdogKategorieListe lstKategorien
        {
            get => _lstKategorien;
            set
            {
                // Unlike the other setters, this one raises no change notification, so a later
                // replacement of the categories is not pushed to bindings.
                _lstKategorien = value;
            }
        }

        #endregion

        #region Statische Methoden

        /// <summary>
        /// Laden der Patienten mit Watchdogeinträgen
        /// </summary>
        /// <param name="datum">Datum, für das ermittelt werden soll</param>
        public static PatientListe ladeDaten(DateTime? datum)
        {
            // Immediately replaced by the loaded list. A null load result leads to an empty
            // patient list through the null check below.
            var liste = new WatchdogPruefungPatientenliste();
            // A null datum is passed through as the appointment date. The "watchdogpruefung_alle"
            // procedure decides what that means.
            liste = new DatenbehaelterDBF<WatchdogPruefungPatientenliste, WatchdogPruefungPatient>
            {
                vfpFunktion = "watchdogpruefung_alle",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                termin = datum
            }.ladeListe();
            
            // Liste der Patienten für den Screen
            var listePatienten = new PatientListe();

            // Liste der Patienten in eine PatientListe konvertieren
            if (liste != null)
            {
                liste.ForEach(x =>
                {
                    // The watchdogs are rebuilt from the ID string, and the categories are then
                    // limited to those that actually have watchdogs. This order matters because
                    // the categories depend on lstWatchdogs.
                    x.lstWatchdogs = WatchdogDefinitionVFP.erstelleListe(x.watchdog_ids);
                    x.lstKategorien = WatchdogKategorie.ladeListeNurBefuellte(x.lstWatchdogs);
                    // ein Patient der Listen muss erstellt werden
                    var patient = new Patient();
                    // A minimal Patient is built only for display. Its stamm carries number, names
                    // and birth date, and the full check record is attached as watchdogPruefung.
                    patient.stamm = new Stamm();
                    patient.stamm.patnummer = x.idPatient;
                    patient.stamm.vorname = x.vornamePatient;
                    patient.stamm.nachname = x.namePatient;
                    patient.stamm.geburtsdatum = x.geburtsdatumPatient;
                    patient.watchdogPruefung = x;
                    listePatienten.Add(patient);
                });
            }

            return listePatienten;
        }

        #endregion
    }
}
