/*
 * Minimal insulin-therapy template. All therapy data and the Word and aggregation flags go to the
 * base constructor, which runs before InitializeComponent, so the base state already exists when
 * the markup is built.
 */
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Windows;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {

        /// <summary>Interaktionslogik für ArztbriefInsulintherapieMinimal.xaml</summary>
    public partial class ArztbriefInsulintherapieMinimal : UserControlBasisArztbriefInsulintherapie {

        public ArztbriefInsulintherapieMinimal(BasisInsulinTherapie therapie, CT therapieCT, bool ausgabeWord, bool arztbriefAggregiert) : base(therapie, therapieCT, ausgabeWord, arztbriefAggregiert) {
            InitializeComponent();
            // Self-binding; the XAML reads its values from this instance.
            DataContext = this;
        }
    }
}
