using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Ausgaben.Menues
{
    /// <summary>
    /// Interaction logic for MnDiabetesPass.xaml
    /// </summary>
    public partial class MnDiabetesPass : Ribbon
    {
        /// <summary>
        /// Builds the ribbon from MnDiabetesPass.xaml, which declares no content of its own.
        /// </summary>
        public MnDiabetesPass()
        {
            InitializeComponent();
        }
    }
}
