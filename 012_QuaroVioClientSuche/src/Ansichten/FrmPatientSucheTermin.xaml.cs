/*
 * Code-behind for the FrmPatientSucheTermin user control; construction only loads the XAML-defined
 * layout.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmPatientSucheTermin.xaml
    /// </summary>
    public partial class FrmPatientSucheTermin : UserControl
    {
        public FrmPatientSucheTermin()
        {
            InitializeComponent();
        }
    }
}
