/*
 * ICT variant of the insulin-therapy template. Its constructor does no work of its own: it only
 * forwards the arguments to the base, initializes the XAML and becomes its own DataContext.
 */
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Windows;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {

        /// <summary>Interaktionslogik für ArztbriefInsulintherapieICT.xaml</summary>
    public partial class ArztbriefInsulintherapieICT : UserControlBasisArztbriefInsulintherapie {

        public ArztbriefInsulintherapieICT(BasisInsulinTherapie therapie, CT therapieCT, bool ausgabeWord, bool arztbriefAggregiert) : base(therapie, therapieCT, ausgabeWord, arztbriefAggregiert) {
            InitializeComponent();
            // Makes the bindings read the therapy-related members exposed through the base class
            // of this instance.
            DataContext = this;
        }
    }
}
