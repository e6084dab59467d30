/*
 * Builds the rehabilitation form's view model from two fixed choice lists and the parent data
 * sheet. Unlike the other forms it loads no record and always passes validation.
 */
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Reha;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmReha : VmEingabeUntermaskenBasis
    {
        #region Auswahllisten

        private readonly RehaGrundListe _rehaGrund = RehaGrund.ladeListe();
        public RehaGrundListe rehaGrund { get { return _rehaGrund; } }

        private readonly RehaBegleitpersonListe _rehaBegleitperson = RehaBegleitperson.ladeListe();
        public RehaBegleitpersonListe rehaBegleitperson { get { return _rehaBegleitperson; } }

        #endregion


        #region Konstruktor

        public VmReha(VmDatenblatt vmDatenblattUebergeordnet)
        {
            // The same parent object is stored in both base-class references.
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;

        }
        #endregion


        #region Überscheibung Funktionen

        public override bool validiereDaten()
        {

            // Saving is never blocked by this form.
            return true;
        }

        #endregion


    }
}
