/*
 * Code-behind for the FrmArztbriefempfaengerUebersicht user control; the constructor only loads
 * the XAML layout, nothing else.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmArztbriefempfaengerUebersicht.xaml
    /// </summary>
    public partial class FrmArztbriefempfaengerUebersicht : UserControl
    {
        public FrmArztbriefempfaengerUebersicht()
        {
            InitializeComponent();
        }
    }
}
