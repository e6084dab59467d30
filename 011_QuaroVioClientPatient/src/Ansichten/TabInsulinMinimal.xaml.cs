/*
 * Code-behind for the TabInsulinMinimal tab page; construction does nothing beyond loading its
 * XAML layout.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für TabInsulinMinimal.xaml
    /// </summary>
    public partial class TabInsulinMinimal : TabItem
    {
        public TabInsulinMinimal()
        {
            InitializeComponent();
        }
    }
}
