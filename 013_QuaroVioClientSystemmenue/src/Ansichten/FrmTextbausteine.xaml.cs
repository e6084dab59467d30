/*
 * Code-behind of a WPF UserControl with only a constructor.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Systemmenue.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmTextbausteine.xaml
    /// </summary>
    public partial class FrmTextbausteine : UserControl
    {
        public FrmTextbausteine()
        {
            // Loads the elements declared in the XAML markup.
            InitializeComponent();
        }
    }
}
