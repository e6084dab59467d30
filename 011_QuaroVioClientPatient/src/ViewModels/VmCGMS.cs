using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.AuswahlOptionen.Sensor;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Client.Patient.DatenbankZugriff;

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// ViewModel der Untermaske für das Modul CGMS.
    /// </summary>
    public class VmCGMS : VmEingabeUntermaskenBasis
    {
        #region Definition Eigenschaften

        public CGMSGeraetListe lstCGMSGeraet
        {
            get
            {
                return _lstCGMSGeraet;
            }
        }

        /// <summary>
        /// Modul CGMS.
        /// </summary>
        public CGMS cgms
        {
            get
            {
                return _cgms;
            }
            set
            {
                _cgms = value;
            }
        }

        /// <summary>
        /// Liste der CGM-Einzelmessungen.
        /// </summary>
        public CGMEinzelmessungListe listeMesswerte
        {
            get
            {
                return _listeMesswerte;
            }
            set
            {
                _listeMesswerte = value;
            }
        }

        /// <summary>
        /// Liste der auswählbaren Tage.
        /// </summary>
        public object[] listeTage
        {
            get
            {
                return _listeTage;
            }
        }

        /// <summary>
        /// Liste der auswählbaren Ergebniskategorien.
        /// </summary>
        public object[] listeWerteKategorie
        {
            get
            {
                return _listeWerteKategorie;
            }
        }

        #endregion Definition Eigenschaften


        #region Attribute

        private readonly CGMSGeraetListe _lstCGMSGeraet = CGMSGeraet.ladeListe();

        /// <summary>
        /// Modul CGMS.
        /// </summary>
        private CGMS _cgms;

        /// <summary>
        /// Liste der CGM-Einzelmessungen.
        /// </summary>
        private CGMEinzelmessungListe _listeMesswerte;

        /// <summary>
        /// Liste der auswählbaren Tage.
        /// </summary>
        private object[] _listeTage = { "Montag", "Dienstag", "Mittwoch",
                                      "Donnerstag", "Freitag", "Samstag", "Sonntag" };

        /// <summary>
        /// Liste der Ergebniskategorien.
        /// </summary>
        private object[] _listeWerteKategorie = { 50, 70, 90, 110, 130, 150, 170, 190, 210, 230, 250 };

        #endregion Attribute


        #region Konstruktoren

        /// <summary>
        /// Konstruktor der Klasse.
        /// </summary>
        public VmCGMS(VmDatenblatt vmDatenblattUebergeordnet)
        {
            // Both parent references point to the same data sheet; the base class reads the
            // general one, this class the data-sheet one.
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            // The sub-form data is cast straight to CGMS; any other type in the parent throws an
            // invalid cast exception here.
            cgms = (CGMS)_vmDatenblattUebergeordnet.datenUntermaske;
            // Single measurements always come from the parent data sheet, even when the CGMS
            // object is passed in directly.
            listeMesswerte = _vmDatenblattUebergeordnet.ladeCGMEinzelmessungen();

        }

        /// <summary>
        /// Konstruktor der Klasse.
        /// </summary>
        public VmCGMS(VmDatenblatt vmDatenblattUebergeordnet, CGMS cgms)
        {
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            // This overload takes the CGMS object from the caller instead of from the parent's
            // sub-form data.
            this.cgms = cgms;
            listeMesswerte = _vmDatenblattUebergeordnet.ladeCGMEinzelmessungen();
        }

        #endregion Konstruktoren


        /// <summary>
        /// Validierungsmethode der Basisklasse wird überschrieben. Validierung ist aktuell nicht notwendig; wird immer wahr gesetzt.
        /// </summary>
        /// <returns>Ergebnis der Gesamtvalidierung (immer wahr).</returns>
        public override bool validiereDaten()
        {
            return true;
        }
    }
}
