/*
 * Code-behind for one insulin-therapy Arztbrief template. The constructor passes the therapy, the
 * CT value and both output flags straight to the shared base class, builds the XAML and binds to
 * itself.
 */
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Windows;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {

        /// <summary>Interaktionslogik für ArztbriefInsulintherapieErnaehrung.xaml</summary>
    public partial class ArztbriefInsulintherapieErnaehrung : UserControlBasisArztbriefInsulintherapie {

        public ArztbriefInsulintherapieErnaehrung(BasisInsulinTherapie therapie, CT therapieCT, bool ausgabeWord, bool arztbriefAggregiert) : base(therapie, therapieCT, ausgabeWord, arztbriefAggregiert) {
            InitializeComponent();
            // Assigned after InitializeComponent so the XAML bindings resolve against this
            // control, including members inherited from the base class.
            DataContext = this;
        }
    }
}
