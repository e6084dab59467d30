using System.Windows.Controls;
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.EingabeWeitere.Menues
{
    /// <summary>
    /// Interaction logic for MnStrukturqualitaet.xaml
    /// </summary>
    public partial class MnStrukturqualitaet : Ribbon
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public MnStrukturqualitaet()
        {
            // Loads the XAML ribbon, which holds only an empty application menu.
            InitializeComponent();
        }
    }
}
