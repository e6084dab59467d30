/*
 * Code-behind for the FrmPatientengruppeFreiWaehlbar user control; the constructor only loads the
 * XAML layout, with no other logic.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmPatientengruppeFreiWaehlbar.xaml
    /// </summary>
    public partial class FrmPatientengruppeFreiWaehlbar : UserControl
    {
        public FrmPatientengruppeFreiWaehlbar()
        {
            InitializeComponent();
        }
    }
}
