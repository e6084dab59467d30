/*
 * Code-behind of a WPF Ribbon menu consisting of its constructor.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Systemmenue.Menues
{
    /// <summary>
    /// Interaktionslogik für MnGrafikprofil.xaml
    /// </summary>
    public partial class MnGrafikprofil : Ribbon
    {
        public MnGrafikprofil()
        {
            // Loads the ribbon content declared in the XAML.
            InitializeComponent();
        }
    }
}
