/*
 * Mischins insulin-therapy template. The constructor only hands the therapy, the CT value and the
 * flags to the base class, then initializes the XAML and binds it to this control.
 */
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Windows;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {

        /// <summary>Interaktionslogik für ArztbriefInsulintherapieMischins.xaml</summary>
    public partial class ArztbriefInsulintherapieMischins : UserControlBasisArztbriefInsulintherapie {

        public ArztbriefInsulintherapieMischins(BasisInsulinTherapie therapie, CT therapieCT, bool ausgabeWord, bool arztbriefAggregiert) : base(therapie, therapieCT, ausgabeWord, arztbriefAggregiert) {
            InitializeComponent();
            // Bindings in the markup resolve against this instance, so any property they name must
            // exist on it or on its base.
            DataContext = this;
        }
    }
}
