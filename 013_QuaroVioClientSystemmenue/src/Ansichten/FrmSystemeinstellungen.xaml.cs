/*
 * Code-behind of a WPF UserControl limited to its constructor.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Systemmenue.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmSystemeinstellungen.xaml
    /// </summary>
    public partial class FrmSystemeinstellungen : UserControl
    {
        public FrmSystemeinstellungen()
        {
            // Builds the settings view's elements from its XAML markup.
            InitializeComponent();
        }
    }
}
