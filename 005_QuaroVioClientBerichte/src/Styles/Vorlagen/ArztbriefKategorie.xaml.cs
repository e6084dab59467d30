/*
 * Heading element for the letter whose XAML binds to the text property through a self-assigned
 * DataContext.
 */
using QuaroVio.Client.Berichte.BasisKlassen;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {
        /// <summary>Interaktionslogik für ArztbriefKategorie.xaml</summary>
    public partial class ArztbriefKategorie : UserControlArztbriefBasis {
        string _text;
        /// <summary>
        /// Plain auto-style property; the setter raises no property-change notification.
        /// </summary>
        public string text { get { return _text; } set { _text = value; } }

        public ArztbriefKategorie() {
            InitializeComponent();
            DataContext = this;
        }

    }
}
