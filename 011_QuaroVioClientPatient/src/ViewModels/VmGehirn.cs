using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// ViewModel für die Eingabe Gehirn im Datenblatt.
    /// </summary>
    public class VmGehirn : VmEingabeUntermaskenBasis
    {
        #region Eigenschaften
        private Gehirn _gehirn;

        /// <summary>
        /// Datenklasse des Gehirns.
        /// </summary>
        public Gehirn gehirn
        {
            get { return _gehirn; }
            set { _gehirn = value; }
        }

        #endregion Eigenschaften

        #region RelayCommands

        private RelayCommand _kommandoKeineZerebralenEreignisse;
        /// <summary>
        /// Kommando zum setzen des Standardtexts "keine" in die Zerebralen Ereignisse, wenn die CheckBox "keine" geklickt wird.
        /// </summary>
        public RelayCommand kommandoKeineZerebralenEreignisse
        {
            get
            {
                if (_kommandoKeineZerebralenEreignisse == null)
                {
                    _kommandoKeineZerebralenEreignisse = new RelayCommand(setzeKeineZerebralenEreignisse);
                }
                return _kommandoKeineZerebralenEreignisse;
            }
        }
        #endregion


        /// <summary>
        /// ViewModel für den Datensatz des Gehirns der jeweiligen Untersuchung.
        /// </summary>
        /// <param name="vmDatenblattUebergeordnet">Zugehöriges, übergeordnetes Datenblatt-ViewModel.</param>
        public VmGehirn(VmDatenblatt vmDatenblattUebergeordnet)
        {
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            // Direct cast: the parent's sub-form data must be a Gehirn record when this view model
            // is created.
            this.gehirn = (Gehirn)(_vmDatenblattUebergeordnet.datenUntermaske);
        }

        /// <summary>
        /// Steuerungsmethode für die CheckBox keineZerebralenEreignisse; sobald diese auf true gesetzt wird, wird eine Prozedur aufgerufen, die den Standardtext einfügt.
        /// </summary>
        private void setzeKeineZerebralenEreignisse()
        {
            // The standard text "keine" is written by the data class itself, not by this view
            // model.
            this.gehirn.setzeKeineZerebralenEreignisse();
        }

        /// <summary>
        /// Überschreibung der Basisklasse - da nicht alle Gehirneingaben erforderlich sind ;-) keine Validierung nötig.
        /// </summary>
        /// <returns>immer true</returns>
        public override bool validiereDaten()
        {
            // No field is required here, so validation always succeeds.
            return true;
        }
    }
}
