/*
 * View model for the self-measured blood pressure sub-mask. It takes its record from the parent
 * data sheet's current sub-mask data and copies the height from the parent's progress record into
 * it. Validation always succeeds.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmBlutdruckSelbstmessung : VmEingabeUntermaskenBasis
    {
        #region Felder

        private BlutdruckSelbstmessung _blutdruckSelbstmessung;

        #endregion Felder

        #region Eigenschaften
        public BlutdruckSelbstmessung blutdruckSelbstmessung
        {
            get
            {
                return _blutdruckSelbstmessung;
            }
            set
            {
                _blutdruckSelbstmessung = value;
            }
        }
        #endregion Eigenschaften

        #region Methoden

        public VmBlutdruckSelbstmessung(VmDatenblatt vmDatenblattUebergeordnet)
        {
            _vmUebergeordnet = vmDatenblattUebergeordnet; // Notwendig für Datenaustausch mit Ansicht
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            // The cast requires the parent's sub-mask data to be a BlutdruckSelbstmessung. Any
            // other type throws InvalidCastException here.
            blutdruckSelbstmessung = (BlutdruckSelbstmessung)_vmDatenblattUebergeordnet.datenUntermaske;

            // Needs the parent's verlauf to be non-null. The height is copied only once, at
            // construction.
            blutdruckSelbstmessung.groesseVerlauf = _vmDatenblattUebergeordnet.verlauf.groesse;
        }

        public override bool validiereDaten()
        {
            return true;
        }

        #endregion Methoden
    }
}
