/*
 * Pump-therapy variant. The base constructor receives the therapy data and output flags first;
 * after that the XAML is built and bound to this control as its DataContext.
 */
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Windows;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {

        /// <summary>Interaktionslogik für ArztbriefInsulintherapiePumpe.xaml</summary>
    public partial class ArztbriefInsulintherapiePumpe : UserControlBasisArztbriefInsulintherapie {

        public ArztbriefInsulintherapiePumpe(BasisInsulinTherapie therapie, CT therapieCT, bool ausgabeWord, bool arztbriefAggregiert) : base(therapie, therapieCT, ausgabeWord, arztbriefAggregiert) {
            InitializeComponent();
            // Set last so the elements built by InitializeComponent bind to this instance.
            DataContext = this;
        }
    }
}
