/*
 * Code-behind for the FrmKostentraegerUebersicht user control; the constructor only loads the XAML
 * layout, with no further logic.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmKostentraegerUebersicht.xaml
    /// </summary>
    public partial class FrmKostentraegerUebersicht : UserControl
    {
        public FrmKostentraegerUebersicht()
        {
            InitializeComponent();
        }
    }
}
