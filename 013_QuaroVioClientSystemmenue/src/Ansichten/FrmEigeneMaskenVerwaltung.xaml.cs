/*
 * Code-behind of a WPF UserControl whose single member is the constructor.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Systemmenue.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmEigeneMaskenVerwaltung.xaml
    /// </summary>
    public partial class FrmEigeneMaskenVerwaltung : UserControl
    {
        public FrmEigeneMaskenVerwaltung()
        {
            // Code touching named XAML elements must run after this call.
            InitializeComponent();
        }
    }
}
