/*
 * Code-behind of a WPF Ribbon menu holding only its constructor.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Systemmenue.Menues
{
    /// <summary>
    /// Interaktionslogik für MnTextbausteine.xaml
    /// </summary>
    public partial class MnTextbausteine : Ribbon
    {
        public MnTextbausteine()
        {
            // Builds the ribbon content declared in the XAML.
            InitializeComponent();
        }
    }
}
