/*
 * Code-behind of a WPF UserControl holding only its constructor.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Systemmenue.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmDatenintegritaet.xaml
    /// </summary>
    public partial class FrmDatenintegritaet : UserControl
    {
        public FrmDatenintegritaet()
        {
            // Builds the control's content from its XAML markup.
            InitializeComponent();
        }
    }
}
