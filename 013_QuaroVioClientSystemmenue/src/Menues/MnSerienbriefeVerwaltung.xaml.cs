/*
 * Code-behind of a WPF Ribbon menu limited to its constructor.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Systemmenue.Menues
{
    /// <summary>
    /// Interaktionslogik für MnSerienbriefeVerwaltung.xaml
    /// </summary>
    public partial class MnSerienbriefeVerwaltung : Ribbon
    {
        public MnSerienbriefeVerwaltung()
        {
            // Builds the ribbon's tabs and controls from its XAML markup.
            InitializeComponent();
        }
    }
}
