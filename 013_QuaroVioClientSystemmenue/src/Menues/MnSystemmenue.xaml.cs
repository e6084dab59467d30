/*
 * Code-behind of the WPF Ribbon menu, constructor only.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Systemmenue.Menues
{
    /// <summary>
    /// Interaktionslogik für MnSystemmenue.xaml
    /// </summary>
    public partial class MnSystemmenue : Ribbon
    {
        public MnSystemmenue()
        {
            // Loads the ribbon content from the XAML.
            InitializeComponent();
        }
    }
}
