/*
 * Code-behind for a WPF ribbon menu; its constructor only loads the layout defined in the matching
 * XAML.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Uebersicht.Menues
{
    /// <summary>
    /// Interaction logic for MnPatientengruppeErgebnisVerlauf.xaml
    /// </summary>
    public partial class MnPatientengruppeErgebnisVerlauf : Ribbon
    {
        public MnPatientengruppeErgebnisVerlauf()
        {
            InitializeComponent();
        }
    }
}
