/*
 * Code-behind of a user control whose constructor only loads its XAML content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.EingabeWeitere.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmArztbriefempfaenger.xaml
    /// </summary>
    public partial class FrmArztbriefempfaenger : UserControl
    {
        public FrmArztbriefempfaenger()
        {
            InitializeComponent();
        }
    }
}
