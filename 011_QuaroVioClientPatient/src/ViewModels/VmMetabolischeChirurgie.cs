/*
 * Backs the metabolic surgery subform. It keeps the parent datasheet view model and exposes the
 * intervention type list, which is loaded once per instance. It binds no record of its own, and
 * validiereDaten always returns true.
 */
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmMetabolischeChirurgie : VmEingabeUntermaskenBasis
    {
        #region Eigene Membervariablen
        private readonly ArtInterventionMetabolischeChirurgieListe _bariatrischIntervention = ArtInterventionMetabolischeChirurgie.ladeListe();
        #endregion
        #region Konstruktoren

        public VmMetabolischeChirurgie(VmDatenblatt vmDatenblattUebergeordnet)
        {
            // Both base references point to the same datasheet view model.
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
        }

        #endregion
        #region Eigene Properties
        public ArtInterventionMetabolischeChirurgieListe bariatrischIntervention => _bariatrischIntervention;  
        #endregion

        public override bool validiereDaten()
        {
            return true;
        }        
    }
}
