/*
 * Code-behind for the TabInsulinMisch tab page; the constructor only builds the XAML-defined
 * content.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für TabInsulinMisch.xaml
    /// </summary>
    public partial class TabInsulinMisch : TabItem
    {
        public TabInsulinMisch()
        {
            InitializeComponent();
        }
    }
}
