/*
 * Code-behind for the FrmInklusion input mask, whose constructor only loads the markup-defined
 * layout and nothing more.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmInklusion.xaml
    /// </summary>
    public partial class FrmInklusion : Eingabemaske
    {
        public FrmInklusion()
        {
            InitializeComponent();
        }
    }
}
