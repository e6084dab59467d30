/*
 * Code-behind of a user control whose constructor only loads its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.EingabeWeitere.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmFotodokumentationBearbeiten.xaml
    /// </summary>
    public partial class FrmFotodokumentationBearbeiten : UserControl
    {
        public FrmFotodokumentationBearbeiten()
        {
            InitializeComponent();
        }
    }
}
