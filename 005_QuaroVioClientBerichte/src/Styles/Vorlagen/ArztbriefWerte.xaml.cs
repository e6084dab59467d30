/*
 * One label-and-value row of the letter. The value setter raises a change notification, while
 * IstFliesstext is either set explicitly or derived from the rendered layout.
 */
using QuaroVio.Client.Berichte.BasisKlassen;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {

        /// <summary>Interaktionslogik für ArztbriefWerte.xaml</summary>
    public partial class ArztbriefWerte : UserControlArztbriefWerteBasis {
        private string _wert = string.Empty;
        /// <summary>
        /// Overrides the base property and notifies bindings through HinweisEigenschaftGeaendert
        /// whenever the value changes.
        /// </summary>
        public override string wert { get { return _wert; } set { _wert = value; HinweisEigenschaftGeaendert("wert"); } }

        private string _bez = string.Empty;
        public string bez { get { return _bez; } set { _bez = value; } }

        public bool darstellungFett { get; set; }

        private bool? _istFliesstext = null;
        /// <summary>
        /// An explicit value always wins; only while none has been set is the flag derived from the
        /// layout and the bold setting.
        /// </summary>
        public override bool IstFliesstext {
            get {
                // The HasValue check alone is enough; the null comparison tests the same condition
                // again.
                if (_istFliesstext.HasValue && _istFliesstext != null)
                    return _istFliesstext.Value;
                else
                    return (Column1.ActualWidth == 0 && !darstellungFett);
            }
            // Once set, the value can no longer return to derivation, because no code resets
            // _istFliesstext to null.
            set { _istFliesstext = value; HinweisEigenschaftGeaendert("IstFliesstext"); }
        }
        /// <summary>
        /// Standardkonstruktor für den Arztbrief
        /// </summary>
        public ArztbriefWerte() {
            InitializeComponent();
            DataContext = this;   // notwendig, damit die Bindings mit dem UserControl aktualisiert werden
        }
    }
}
