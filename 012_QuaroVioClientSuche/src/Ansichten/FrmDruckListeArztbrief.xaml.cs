/*
 * Code-behind for the FrmDruckListeArztbrief user control; the constructor only loads its XAML
 * layout.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmDruckListeArztbrief.xaml
    /// </summary>
    public partial class FrmDruckListeArztbrief : UserControl
    {
        public FrmDruckListeArztbrief()
        {
            InitializeComponent();
        }
    }
}
