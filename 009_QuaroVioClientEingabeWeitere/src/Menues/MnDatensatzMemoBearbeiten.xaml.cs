using System.Windows.Controls;
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.EingabeWeitere.Menues
{
    /// <summary>
    /// Interaction logic for MnDatensatzMemoBearbeiten .xaml
    /// </summary>
    public partial class MnDatensatzMemoBearbeiten : Ribbon
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public MnDatensatzMemoBearbeiten()
        {
            // Loads the XAML ribbon, which holds only an empty application menu.
            InitializeComponent();
        }
    }
}
