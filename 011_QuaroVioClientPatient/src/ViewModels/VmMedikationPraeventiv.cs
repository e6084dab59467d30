/*
 * Binds the preventive medication record of the parent data sheet to the mask and offers choice
 * lists for medication and dosage. It also keeps the record's signature in step with the
 * external-therapy flag. Validation is left to the record.
 */
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.MedikationPraeventiv;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Windows;
using System.Windows.Markup;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmMedikationPraeventiv : VmEingabePatientendatenBasis
    {
        #region Eigenschaften

        private MedikationPraeventiv _datensatz;
        private bool _warTherapieExtern;

        #region Datenlisten
        public MedikamentListe LstMedikamentePraeventiv
        {
            // A new list is loaded on every read of the property rather than cached.
            get { return Daten.AuswahlOptionen.Klassen.MedikationPraeventiv.Medikament.ladeListe(); }
        }

        public DosierungListe LstDosierung
        {
            get { return Daten.AuswahlOptionen.Klassen.MedikationPraeventiv.Dosierung.ladeListe(); }
        }

        #endregion


        #region Bindungsdatenfelder

        public MedikationPraeventiv Datensatz
        {
            get { return _datensatz; }
            set { _datensatz = value; }
        }

        public bool WarTherapieExtern
        {
            get { return _warTherapieExtern; }
            set
            {
                _warTherapieExtern = value;
                HinweisEigenschaftGeaendert("WarTherapieExtern");
                // The flag is passed straight to ErmittleSignatur, so each change replaces the
                // record's signature.
                Datensatz.signatur = QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur.ErmittleSignatur(value);
            }
        }

        #endregion

        #endregion

        public VmMedikationPraeventiv(VmDatenblatt vmDatenblattUebergeordnet)
        {
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            // Datensatz must be set first, because the WarTherapieExtern setter writes to its
            // signature.
            Datensatz = _vmDatenblattUebergeordnet.MedikationPraeventiv;
            // Takes the flag from the existing signature and, via the setter, rewrites the
            // signature from it.
            WarTherapieExtern = Datensatz.signatur.IstSignaturAusAndererEinrichtung();
        }


        public override bool validiereDaten()
        {
            return Datensatz.ValidiereDaten();
        }
    }

}
