/*
 * One patient note in the notes report; the text setter notifies its bindings, and both
 * constructors share one initialization path.
 */
using QuaroVio.Client.Berichte.BasisKlassen;
using System.Windows;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {
    /// <summary>
    /// Interaktionslogik für PatientennotizenElement.xaml
    /// </summary>
    public partial class PatientennotizenElement : UserControlBasisBemerkung {
        private string _text = string.Empty;

        /// <summary>
        /// HinweisEigenschaftGeaendert lets bindings pick up text changes made after construction.
        /// </summary>
        public override string text { get { return _text; } set { _text = value; HinweisEigenschaftGeaendert("text"); } }


        public PatientennotizenElement() {
            initialisiere();
        }

        public PatientennotizenElement(string notiz) {
            // Set before initialisiere, so the note is already present when the DataContext is
            // assigned.
            text = notiz;
            initialisiere();
        }

        private void initialisiere() {
            InitializeComponent();
            this.DataContext = this;          // wichtig, sonst werden die Bindings nicht aktualisiert
            // Forces a synchronous measure and arrange pass, so the control's size is known right
            // after construction.
            this.UpdateLayout();
        }
    }
}
