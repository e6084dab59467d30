using System.Windows.Controls;
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.EingabeWeitere.Menues
{
    /// <summary>
    /// Interaction logic for MnEmpfaenger.xaml
    /// </summary>
    public partial class MnEmpfaenger : Ribbon
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public MnEmpfaenger()
        {
            // Loads the XAML ribbon with an empty recipient tab and group.
            InitializeComponent();
        }
    }
}
