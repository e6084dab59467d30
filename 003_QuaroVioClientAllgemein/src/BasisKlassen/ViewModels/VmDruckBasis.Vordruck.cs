using QuaroVio.Allgemein.BasisKlassen.Strukturen;

namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// Angaben der Vordrucke (VordruckStammdatenAuswahl): leeres Formular und Signatur der Einrichtung
    /// </summary>
    public partial class VmDruckBasis
    {
        private bool _blankoDruck;
        private Signatur _signatur;

        /// <summary>
        /// Das Formular wird leer (ohne Patientendaten) gedruckt
        /// </summary>
        public bool blankoDruck
        {
            get { return _blankoDruck; }
            set
            {
                _blankoDruck = value;
                HinweisEigenschaftGeaendert(nameof(blankoDruck));
            }
        }

        /// <summary>
        /// Signatur der Einrichtung, für die gedruckt wird
        /// </summary>
        public Signatur Signatur
        {
            get { return _signatur; }
            set
            {
                _signatur = value;
                HinweisEigenschaftGeaendert(nameof(Signatur));
            }
        }
    }
}
