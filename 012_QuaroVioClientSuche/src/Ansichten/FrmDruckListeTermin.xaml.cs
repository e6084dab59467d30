/*
 * Code-behind for the FrmDruckListeTermin user control, whose constructor only builds its XAML
 * content.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmDruckListeTermin.xaml
    /// </summary>
    public partial class FrmDruckListeTermin : UserControl
    {
        public FrmDruckListeTermin()
        {
            InitializeComponent();
        }
    }
}
