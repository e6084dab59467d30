/*
 * Code-behind of a WPF UserControl containing only its constructor.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Systemmenue.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmGrafikProfil.xaml
    /// </summary>
    public partial class FrmGrafikProfil : UserControl
    {
        public FrmGrafikProfil()
        {
            // Loads the layout declared in the XAML file.
            InitializeComponent();
        }
    }
}
