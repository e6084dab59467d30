/*
 * Code-behind for the TabInsulinPumpe tab page, whose constructor just loads its XAML content.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für TabInsulinPumpe.xaml
    /// </summary>
    public partial class TabInsulinPumpe : TabItem
    {
        public TabInsulinPumpe()
        {
            InitializeComponent();
        }
    }
}
