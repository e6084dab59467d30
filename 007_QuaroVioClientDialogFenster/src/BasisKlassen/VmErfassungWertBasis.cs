/*
 * Base view model for a value-entry dialog with a label and an optional info text. The info text
 * is shown only when it is non-empty.
 */
using System.Windows;

namespace QuaroVio.Client.DialogFenster.BasisKlassen
{ 
    public abstract class VmErfassungWertBasis : VmDialogFensterAuswahlBasis
    {
        private string _beschriftung;
        private string _infoText;

        public string Beschriftung
        {
            get
            {
                return _beschriftung;
            }
            set
            {
                _beschriftung = value;
                HinweisEigenschaftGeaendert(nameof(Beschriftung));
            }
        }
        public string InfoText
        {
            get
            {
                return _infoText;
            }
            set
            {
                _infoText = value;
                HinweisEigenschaftGeaendert(nameof(InfoText));
            }
        }
        /// <summary>
        /// Computed on each read from InfoText; both null and empty give Collapsed.
        /// </summary>
        public Visibility SichtbarkeitInfoText
        {
            get
            {
                if (!string.IsNullOrEmpty(InfoText))
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }
        /// <summary>
        /// The one-argument constructor passes string.Empty as the info text, so
        /// SichtbarkeitInfoText returns Collapsed.
        /// </summary>
        public VmErfassungWertBasis(string beschriftung) : this(beschriftung, string.Empty) { }
        public VmErfassungWertBasis(string beschriftung, string infotext)
        {
            Beschriftung = beschriftung;
            InfoText = infotext;
        }
    }
}
