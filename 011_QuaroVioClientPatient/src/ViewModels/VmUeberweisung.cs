using QuaroVio.Allgemein.Datum;
using QuaroVio.Allgemein.Funktionen.Einstellungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Datenbank;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Indizes;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Systemeinstellungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Ueberweisung;
using System;

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// ViewModel für die Ueberweisung-Daten für die Maske Verlauf im Therapieplan
    /// </summary>
    public class VmUeberweisung : VmEingabeUntermaskenBasis
    {
        #region Eigenschaften

        /// <summary>
        /// Gibt die Liste der HbA1c-Zielvereinbarungen zurück
        /// </summary>
        public UeberweisungHbA1cZielListe ueberweisungHba1cZiel
        {
            get
            {
                return _ueberweisungHba1cZiel;
            }
        }
        private readonly UeberweisungHbA1cZielListe _ueberweisungHba1cZiel = UeberweisungHbA1cZiel.ladeListe();

        /// <summary>
        /// Gibt die Liste der HbA1c-Zielwerte zurück
        /// </summary>
        public UeberweisungZielHbA1cListe ueberweisungZielHba1c
        {
            get
            {
                return _ueberweisungZielHba1c;
            }
        }
        private readonly UeberweisungZielHbA1cListe _ueberweisungZielHba1c = UeberweisungZielHbA1c.ladeListe();

        /// <summary>
        /// Gibt die Liste der Intervalle zurück
        /// </summary>
        public UeberweisungDokuIntervallListe ueberweisungIntervall
        {
            get
            {
                return _ueberweisungIntervall;
            }
        }
        private readonly UeberweisungDokuIntervallListe _ueberweisungIntervall = UeberweisungDokuIntervall.ladeListe();

        public UeberweisungIntervallFussinspektionListe intervallFussinspektionen => _intervallFussinspektionen;
        private readonly UeberweisungIntervallFussinspektionListe _intervallFussinspektionen = UeberweisungIntervallFussinspektion.ladeListe();

        /// <summary>
        /// Gibt die Liste der Opthalmo-Auflistung zurück
        /// </summary>
        public UeberweisungOphthalListe ueberweisungOphthal
        {
            get
            {
                return _ueberweisungOphthal;
            }
        }
        private readonly UeberweisungOphthalListe _ueberweisungOphthal = UeberweisungOphthal.ladeListe();

        /// <summary>
        /// Gibt die Liste des Ziel(bereich)es des systolischen Blutdrucks zurück
        /// </summary>
        public UeberweisungRRZielListe ueberweisungRRZiel
        {
            get
            {
                return _ueberweisungRRZiel;
            }
        }
        private readonly UeberweisungRRZielListe _ueberweisungRRZiel = UeberweisungRRZiel.ladeListe();

        /// <summary>
        /// Gibt die Liste der BZ-Kontrolle zurück
        /// </summary>
        public UeberweisungBZMessungenListe ueberweisungBZMess
        {
            get
            {
                return _ueberweisungBZMess;
            }
        }
        private readonly UeberweisungBZMessungenListe _ueberweisungBZMess = UeberweisungBZMessungen.ladeListe();

        /// <summary>
        /// Gibt die Liste der BZ-Werte zurück
        /// </summary>
        public UeberweisungBZWertListe ueberweisungBZWert
        {
            get
            {
                return _ueberweisungBZWert;
            }
        }
        private readonly UeberweisungBZWertListe _ueberweisungBZWert = UeberweisungBZWert.ladeListe();

        /// <summary>
        /// Gibt die Liste der anderweitigen Überweisung für die Abschnitte 18.1 bis 18.7 zurück
        /// </summary>
        public UeberweisungVeranlasstListe lstUeberweisungVeranlasst
        {
            get
            {
                return _lstUeberweisungVeranlasst;
            }
        }
        private readonly UeberweisungVeranlasstListe _lstUeberweisungVeranlasst = UeberweisungVeranlasst.ladeListe();

        /// <summary>
        /// Gibt die Liste der Ja/Nein-Auswahl für die Abschnitte 18.8 zurück
        /// </summary>
        public UeberweisungJaNeinListe lstUeberweisungJaNein
        {
            get
            {
                return _lstUeberweisungJaNein;
            }
        }
        private readonly UeberweisungJaNeinListe _lstUeberweisungJaNein = UeberweisungJaNein.ladeListe();

        private Ueberweisung _ueberweisung;
        public Ueberweisung ueberweisung { get => _ueberweisung; set => _ueberweisung = value; }


        /// <summary>
        /// Examinations before 1 July 2015 use the HbA1c target agreement, later ones the HbA1c
        /// target value; exactly one of these two flags is true.
        /// </summary>
        public bool anzeigeZielvereinbarungHbA1c => ueberweisung.untersuchungsdatum < new DateTime(2015, 7, 1);
        public bool anzeigeHbA1cZielwert => ueberweisung.untersuchungsdatum >= new DateTime(2015, 7, 1);

        /// <summary>
        /// Setting the date clears the HbA1c field that does not belong to the new date's range, so
        /// no stale value from the other choice list is kept.
        /// </summary>
        public DateTime untersuchungsdatum
        {
            get => ueberweisung.untersuchungsdatum;
            set
            {
                ueberweisung.untersuchungsdatum = value;

                // Auflistungen zurücksetzen falls geändertes Datum in anderen Bereich fällt
                if (ueberweisung.untersuchungsdatum < new DateTime(2015, 7, 1))
                {
                    // The target value only exists from 1 July 2015 on.
                    ueberweisung.hbA1cZielwert = null;
                }

                // Reads back through the property getter, which returns the value just written.
                if (untersuchungsdatum >= new DateTime(2015, 7, 1))
                {
                    // The target agreement only exists before 1 July 2015.
                    ueberweisung.zielvereinbarungHbA1c = null;
                }
            }
        }

        #endregion
        #region Kommandos

        private RelayCommand _kommandoKeineUeberweisung;

        /// <summary>
        /// Gibt das Relay-Kommando zum Setzen keine Überweisung-Daten zurück
        /// </summary>
        public RelayCommand kommandoKeineUeberweisung
        {
            get
            {
                if (_kommandoKeineUeberweisung == null)
                {
                    _kommandoKeineUeberweisung = new RelayCommand(setzeKeineUeberweisung);
                }
                return _kommandoKeineUeberweisung;
            }
        }
        #endregion
        #region Konstruktoren

        /// <summary>
        /// Konstruktor zum direkten initialisieren bei Übergabe des ViewModels des Datenblatts
        /// </summary>
        /// <param name="vmDatenblattUebergeordnet">das ViewModel in welchem dieses ViewModel genutzt wird</param>
        public VmUeberweisung(VmDatenblatt vmDatenblattUebergeordnet)
        {
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            // The parent's sub-form data must be an Ueberweisung; any other type throws here.
            ueberweisung = (Ueberweisung)_vmDatenblattUebergeordnet.datenUntermaske;

            // Institution codes are loaded once and cached on the parent for later use.
            if (_vmDatenblattUebergeordnet.kennzeichenInstitution == null)
            {
                _vmDatenblattUebergeordnet.kennzeichenInstitution = KennzeichenInstitution.ladeKennzeichen();
            }

            // Reassigning the date runs the setter, clearing whichever HbA1c field does not fit
            // the stored date.
            untersuchungsdatum = ueberweisung.untersuchungsdatum;
        }
        #endregion

        #region Methoden
        private void setzeKeineUeberweisung()
        {
            ueberweisung.setzeKeineUeberweisung();
        }

        public override bool validiereDaten()
        {
            return true;
        }
        #endregion
    }
}
