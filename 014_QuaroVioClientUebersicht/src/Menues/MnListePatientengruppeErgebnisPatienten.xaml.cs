/*
 * Code-behind for a WPF ribbon menu; its constructor only loads the layout defined in the matching
 * XAML.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Uebersicht.Menues
{
    /// <summary>
    /// Interaction logic for MnPatientengruppeErgebnisPatienten.xaml
    /// </summary>
    public partial class MnPatientengruppeErgebnisPatienten : Ribbon
    {
        public MnPatientengruppeErgebnisPatienten()
        {
            InitializeComponent();
        }
    }
}
