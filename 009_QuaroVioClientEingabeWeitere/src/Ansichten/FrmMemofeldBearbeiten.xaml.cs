/*
 * Code-behind of a user control whose constructor only loads its XAML content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.EingabeWeitere.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmMemofeldBearbeiten.xaml
    /// </summary>
    public partial class FrmMemofeldBearbeiten : UserControl
    {
        public FrmMemofeldBearbeiten()
        {
            InitializeComponent();
        }
    }
}
