/*
 * Free-schema insulin-therapy template. It forwards all four constructor arguments unchanged to
 * the base class, then loads its XAML and makes itself the binding source for that markup.
 */
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Windows;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {

        /// <summary>Interaktionslogik für ArztbriefInsulintherapieFreiesSchema.xaml</summary>
    public partial class ArztbriefInsulintherapieFreiesSchema : UserControlBasisArztbriefInsulintherapie {

        public ArztbriefInsulintherapieFreiesSchema(BasisInsulinTherapie therapie, CT therapieCT, bool ausgabeWord, bool arztbriefAggregiert) : base(therapie, therapieCT, ausgabeWord, arztbriefAggregiert) {
            InitializeComponent();
            // Without this, bindings in the XAML that name no explicit source would find no data,
            // because the control would inherit its parent's DataContext.
            DataContext = this;
        }
    }
}
