/*
 * Code-behind of a WPF UserControl consisting of its constructor alone.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Systemmenue.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmZusammenfassungProfil.xaml
    /// </summary>
    public partial class FrmZusammenfassungProfil : UserControl
    {
        public FrmZusammenfassungProfil()
        {
            // Loads the layout and named elements declared in the XAML.
            InitializeComponent();
        }
    }
}
