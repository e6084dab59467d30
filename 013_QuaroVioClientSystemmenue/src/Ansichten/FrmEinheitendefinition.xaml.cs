/*
 * Code-behind of a WPF UserControl; an unrelated empty static class shares this name in the
 * Arbeitsbereiche namespace.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Systemmenue.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmEinheitendefinition.xaml
    /// </summary>
    public partial class FrmEinheitendefinition : UserControl
    {
        public FrmEinheitendefinition()
        {
            InitializeComponent();
        }
    }
}
