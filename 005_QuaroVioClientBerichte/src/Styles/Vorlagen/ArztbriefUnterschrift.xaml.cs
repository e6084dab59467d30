/*
 * Signature block for the letter: the XAML binds to the unterschrift property of this control.
 */
using QuaroVio.Client.Berichte.BasisKlassen;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {
        /// <summary>Interaktionslogik für ArztbriefUnterschrift.xaml</summary>
    public partial class ArztbriefUnterschrift : UserControlArztbriefBasis {
        string _unterschrift;
        /// <summary>
        /// No change notification is raised when this is set.
        /// </summary>
        public string unterschrift { get { return _unterschrift; } set { _unterschrift = value; } }

        public ArztbriefUnterschrift() {
            InitializeComponent();
            DataContext = this;
        }

    }
}
