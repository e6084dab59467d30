/*
 * Code-behind of a user control whose constructor only loads its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.EingabeWeitere.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmFotodokumentationUebersicht.xaml
    /// </summary>
    public partial class FrmFotodokumentationUebersicht : UserControl
    {
        public FrmFotodokumentationUebersicht()
        {
            InitializeComponent();
        }
    }
}
