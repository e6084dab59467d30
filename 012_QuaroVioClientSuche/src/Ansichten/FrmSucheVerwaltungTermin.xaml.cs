/*
 * Code-behind for the FrmSucheVerwaltungTermin user control, whose constructor only builds the
 * controls declared in XAML.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmSucheVerwaltungTermin.xaml
    /// </summary>
    public partial class FrmSucheVerwaltungTermin : UserControl
    {
        public FrmSucheVerwaltungTermin()
        {
            InitializeComponent();
        }
    }
}
