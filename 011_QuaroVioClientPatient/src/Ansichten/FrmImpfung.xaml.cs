/*
 * Code-behind for the FrmImpfung input mask; the constructor just builds the controls declared in
 * XAML.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmImpfung.xaml
    /// </summary>
    public partial class FrmImpfung : Eingabemaske
    {
        public FrmImpfung()
        {
            InitializeComponent();
        }
    }
}
