/*
 * Code-behind for the FrmMedikationBisher input mask; construction only loads the XAML layout, and
 * no other logic lives here.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmMedikationBisher.xaml
    /// </summary>
    public partial class FrmMedikationBisher : Eingabemaske
    {
        public FrmMedikationBisher()
        {
            InitializeComponent();
        }
    }
}
