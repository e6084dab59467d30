/*
 * Code-behind for a XAML view derived from Eingabemaske; construction only loads the markup.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten {
    /// <summary>
    /// Interaktionslogik für FrmStationaereTage.xaml
    /// </summary>
    public partial class FrmStationaereTage : Eingabemaske {
        public FrmStationaereTage() => InitializeComponent();
    }
}
