/*
 * Code-behind of a WPF Ribbon menu, constructor only.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Systemmenue.Menues
{
    /// <summary>
    /// Interaktionslogik für MnWatchdog.xaml
    /// </summary>
    public partial class MnWatchdog : Ribbon
    {
        public MnWatchdog()
        {
            // Loads the ribbon content from its XAML.
            InitializeComponent();
        }
    }
}
