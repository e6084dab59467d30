/*
 * Code-behind for the FrmSucheZusammenspielenArzt user control; the constructor only loads the
 * XAML layout, nothing more.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmSucheZusammenspielenArzt.xaml
    /// </summary>
    public partial class FrmSucheZusammenspielenArzt : UserControl
    {
        public FrmSucheZusammenspielenArzt()
        {
            InitializeComponent();
        }
    }
}
