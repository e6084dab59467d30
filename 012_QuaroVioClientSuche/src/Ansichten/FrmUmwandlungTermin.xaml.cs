/*
 * Code-behind for the FrmUmwandlungTermin user control; the constructor only builds the
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmUmwandlungTermin.xaml
    /// </summary>
    public partial class FrmUmwandlungTermin : UserControl
    {
        public FrmUmwandlungTermin()
        {
            InitializeComponent();
        }
    }
}
