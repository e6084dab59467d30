/*
 * Code-behind for the TabInsulinICT tab page, whose constructor only loads the XAML content.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für TabInsulinICT.xaml
    /// </summary>
    public partial class TabInsulinICT : TabItem
    {
        public TabInsulinICT()
        {
            InitializeComponent();
        }
    }
}
