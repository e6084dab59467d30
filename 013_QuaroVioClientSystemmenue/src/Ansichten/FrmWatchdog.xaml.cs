/*
 * Code-behind of a WPF UserControl holding just its constructor.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Systemmenue.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmWatchdog.xaml
    /// </summary>
    public partial class FrmWatchdog : UserControl
    {
        public FrmWatchdog()
        {
            // Builds the content from the XAML file.
            InitializeComponent();
        }
    }
}
