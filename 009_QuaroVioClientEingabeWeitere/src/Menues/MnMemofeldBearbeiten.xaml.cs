/*
 * Code-behind of a ribbon menu whose constructor only loads its XAML content through
 * InitializeComponent.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.EingabeWeitere.Menues
{
    /// <summary>
    /// Interaction logic for MnMemofeldBearbeiten.xaml
    /// </summary>
    public partial class MnMemofeldBearbeiten : Ribbon
    {
        public MnMemofeldBearbeiten()
        {
            InitializeComponent();
        }
    }
}
