/*
 * Code-behind for a Ribbon declared in XAML; its constructor does nothing beyond calling
 * InitializeComponent.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Suche.Menues
{
    /// <summary>
    /// Interaktionslogik für MnKostentraegerUebersicht.xaml
    /// </summary>
    public partial class MnKostentraegerUebersicht : Ribbon
    {
        public MnKostentraegerUebersicht()
        {
            InitializeComponent();
        }
    }
}
