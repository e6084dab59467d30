/*
 * View model for the blood glucose meter sub-mask. The constructor gets the meter record through
 * aktualisiereVM and caches the fasting and postprandial values from the parent's progress record.
 * It then loads the training record for the same examination date and assigns the unit definition
 * matching that date. Two commands, each created on first read, copy one cached value into the
 * meter's laboratory value. Validation hands the training record to the parent's sub-mask list and
 * then returns true.
 */
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using System;
using System.Windows;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmBlutzuckerMessgeraet : VmEingabeUntermaskenUnabhaengigBasis
    {
        #region Felder

        /// <summary>
        /// übernommener Blutzuckerwert nüchtern
        /// </summary>
        private double _blutzuckerNuechtern;
        /// <summary>
        /// übernommener Blutzuckerwert postprandial
        /// </summary>
        private double _blutzuckerPostprandial;

        private BlutzuckerMessgeraet _blutzuckerMessgeraet;

        /// <summary>
        /// Objekt Schulung
        /// </summary>
        private Schulung _schulung;

        private RelayCommand _kommandoUbernahmeBlutzuckerNuechtern;

        private RelayCommand _kommandoUbernahmeBlutzuckerPostprandial;

        #endregion Felder

        #region Eigenschaften

        /// <summary>
        /// Objekt Blutzuckermessgerät
        /// </summary>
        public BlutzuckerMessgeraet blutzuckerMessgeraet
        {
            get
            {
                return _blutzuckerMessgeraet;
            }
            set
            {
                _blutzuckerMessgeraet = value;
            }
        }

        /// <summary>
        /// Objekt Schulung
        /// </summary>
        public Schulung schulung
        {
            get
            {
                return _schulung;
            }
            set
            {
                _schulung = value;
            }
        }

        /// <summary>
        /// Command zur Übernahme
        /// des nüchtern-Wertes
        /// </summary>
        public RelayCommand kommandoUbernahmeBlutzuckerNuechtern
        {
            get
            {
                if (_kommandoUbernahmeBlutzuckerNuechtern == null)
                {
                    _kommandoUbernahmeBlutzuckerNuechtern = new RelayCommand(uebernehmeBlutzuckerNuechtern);
                }
                return _kommandoUbernahmeBlutzuckerNuechtern;
            }
        }

        /// <summary>
        /// Command zur Übernahme
        /// des postprandial-Wertes
        /// </summary>
        public RelayCommand kommandoUbernahmeBlutzuckerPostprandial
        {
            get
            {
                if (_kommandoUbernahmeBlutzuckerPostprandial == null)
                {
                    _kommandoUbernahmeBlutzuckerPostprandial = new RelayCommand(uebernehmeBlutzuckerPostprandial);
                }
                return _kommandoUbernahmeBlutzuckerPostprandial;
            }
        }
        #endregion Eigenschaften

        #region Methoden

        public VmBlutzuckerMessgeraet(VmDatenblatt vmDatenblattUebergeordnet)
        {
            blutzuckerMessgeraet = aktualisiereVM<BlutzuckerMessgeraet>(vmDatenblattUebergeordnet);
            // Without a progress record both cached values stay at 0, and the copy commands then
            // write 0.
            if (_vmDatenblattUebergeordnet.verlauf != null)
            {
                _blutzuckerNuechtern = _vmDatenblattUebergeordnet.verlauf.blutzuckerNuechtern;
                _blutzuckerPostprandial = _vmDatenblattUebergeordnet.verlauf.blutzuckerPostprandial;
            }
            // _vmDatenblattUebergeordnet is not assigned in this constructor, so this line and the
            // ones around it rely on aktualisiereVM having set it. The meter record's examination
            // date is used as the lookup key.
            holeAbhaengigeUntermasken(blutzuckerMessgeraet.untersuchungsdatum);
            // The unit definition list is read from the application-wide properties and cast. The
            // entry applied depends on the meter record's examination date.
            blutzuckerMessgeraet.einheitendefinition = ((EinheitendefinitionListe)Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition])
                                             .passendeEinheitendefinition(blutzuckerMessgeraet.untersuchungsdatum);
        }

        /// <summary>
        /// Übernimmt BZ nuechtern von der Laboruntersuchung
        /// </summary>
        private void uebernehmeBlutzuckerNuechtern()
        {
            // Uses the value cached at construction, not a fresh read of the progress record.
            blutzuckerMessgeraet.bzWertLabor = _blutzuckerNuechtern;
        }

        /// <summary>
        /// Uebernimmt BZ postprandial von der Laboruntersuchung
        /// </summary>
        private void uebernehmeBlutzuckerPostprandial()
        {
            blutzuckerMessgeraet.bzWertLabor = _blutzuckerPostprandial;
        }

        /// <summary>
        /// Alle abhängigen Untermasken holen.
        /// </summary>
        /// <param name="datum">Datum der im Kopf ausgewählten Untersuchung</param>
        private void holeAbhaengigeUntermasken(DateTime datum)
        {
            // The result may be null when no training record exists for that date. In that case it
            // is not linked to the appointment.
            schulung = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatum<Schulung>(datum);
            if (schulung != null)
            {
                // Links the training record to the parent's appointment that collects the filled
                // sub-masks.
                Termin.setzeZugehoerigeUntermasken(_vmDatenblattUebergeordnet.terminBefuellteUntermasken, schulung);
            }
        }

        public override bool validiereDaten()
        {
            // Runs on each validation, before true is returned, so the training record is offered
            // to the parent list every time.
            _vmDatenblattUebergeordnet.lstDatenUntermasken.fuegeUntermaskeHinzuOriginaldatum(schulung);
            return true;
        }

        #endregion Methoden
    }
}
