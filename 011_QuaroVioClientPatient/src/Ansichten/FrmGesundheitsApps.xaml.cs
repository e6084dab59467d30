/*
 * Code-behind for the FrmGesundheitsApps input mask; construction only loads the XAML-defined
 * controls, with no further logic.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmGesundheitsApps.xaml
    /// </summary>
    public partial class FrmGesundheitsApps : Eingabemaske
    {
        public FrmGesundheitsApps()
        {
            InitializeComponent();
        }
    }
}
