/*
 * Code-behind of a ribbon menu whose constructor only loads its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.EingabeWeitere.Menues
{
    /// <summary>
    /// Interaction logic for MnFotodokumentationBearbeiten.xaml
    /// </summary>
    public partial class MnFotodokumentationBearbeiten : Ribbon
    {
        public MnFotodokumentationBearbeiten()
        {
            InitializeComponent();
        }
    }
}
