using System.Windows.Controls;
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.EingabeWeitere.Menues
{
    /// <summary>
    /// Interaction logic for MnEigeneMaskeBearbeiten.xaml
    /// </summary>
    public partial class MnEigeneMaskeBearbeiten : Ribbon
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public MnEigeneMaskeBearbeiten()
        {
            // Loads the XAML ribbon, which holds only an empty application menu.
            InitializeComponent();
        }
    }
}
