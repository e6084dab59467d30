/*
 * Code-behind for a Ribbon declared in XAML, whose constructor only builds the markup through
 * InitializeComponent.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Suche.Menues
{
    /// <summary>
    /// Interaktionslogik für MnEmpfaengerUebersicht.xaml
    /// </summary>
    public partial class MnEmpfaengerUebersicht : Ribbon
    {
        public MnEmpfaengerUebersicht()
        {
            InitializeComponent();
        }
    }
}
