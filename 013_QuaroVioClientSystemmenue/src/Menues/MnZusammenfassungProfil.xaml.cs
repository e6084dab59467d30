/*
 * Code-behind of a WPF Ribbon menu consisting of its constructor alone.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Systemmenue.Menues
{
    /// <summary>
    /// Interaktionslogik für MnZusammenfassungProfil.xaml
    /// </summary>
    public partial class MnZusammenfassungProfil : Ribbon
    {
        public MnZusammenfassungProfil()
        {
            // Builds the ribbon's tabs and controls from its XAML markup.
            InitializeComponent();
        }
    }
}
