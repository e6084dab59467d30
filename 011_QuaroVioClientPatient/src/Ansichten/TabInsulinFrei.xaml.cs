/*
 * Code-behind for the TabInsulinFrei tab page; the constructor only builds its XAML content.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für TabInsulinFrei.xaml
    /// </summary>
    public partial class TabInsulinFrei : TabItem
    {
        public TabInsulinFrei()
        {
            InitializeComponent();
        }
    }
}
