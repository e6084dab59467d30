/*
 * Code-behind for the FrmDruckListePatient user control; the constructor just loads the XAML
 * layout.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmDruckListePatient.xaml
    /// </summary>
    public partial class FrmDruckListePatient : UserControl
    {
        public FrmDruckListePatient()
        {
            InitializeComponent();
        }
    }
}
