/*
 * Code-behind for the FrmManifestation input mask; the constructor only builds the controls
 * defined in XAML.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmManifestation.xaml
    /// </summary>
    public partial class FrmManifestation : Eingabemaske
    {
        public FrmManifestation()
        {
            InitializeComponent();
        }
    }
}
