/*
 * Code-behind for the TabInsulinStandard tab page; the constructor only builds the controls
 * declared in XAML.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für TabInsulinStandard.xaml
    /// </summary>
    public partial class TabInsulinStandard : TabItem
    {
        public TabInsulinStandard()
        {
            InitializeComponent();
        }
    }
}
