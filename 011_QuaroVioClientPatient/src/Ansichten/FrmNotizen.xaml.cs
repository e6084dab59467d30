/*
 * Code-behind for a XAML view derived from Eingabemaske, whose constructor only loads its markup.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten {
    /// <summary>
    /// Interaktionslogik für FrmNotizen.xaml
    /// </summary>
    public partial class FrmNotizen: Eingabemaske {
        public FrmNotizen()=> InitializeComponent();
    }
}
