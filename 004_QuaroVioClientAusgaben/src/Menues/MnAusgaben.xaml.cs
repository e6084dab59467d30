using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Ausgaben.Menues
{
    /// <summary>
    /// Interaction logic for MnAusgaben.xaml
    /// </summary>
    public partial class MnAusgaben : Ribbon
    {
        /// <summary>
        /// Builds the ribbon declared in MnAusgaben.xaml, including the application menu
        /// rbnAppMenue.
        /// </summary>
        public MnAusgaben()
        {
            InitializeComponent();
        }
    }
}
