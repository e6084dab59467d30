/*
 * Code-behind of a user control whose constructor only loads its XAML content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.EingabeWeitere.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmDatensatzMemoBearbeiten.xaml
    /// </summary>
    public partial class FrmDatensatzMemoBearbeiten : UserControl
    {
        public FrmDatensatzMemoBearbeiten()
        {
            InitializeComponent();
        }
    }
}
