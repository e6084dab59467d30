/*
 * Code-behind for the FrmDruckListeFotos user control; construction only builds the XAML-defined
 * controls, nothing else.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmDruckListeFotos.xaml
    /// </summary>
    public partial class FrmDruckListeFotos : UserControl
    {
        public FrmDruckListeFotos()
        {
            InitializeComponent();
        }
    }
}
