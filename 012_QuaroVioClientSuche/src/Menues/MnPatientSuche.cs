/*
 * Code-behind for the MnPatientSuche ribbon; the constructor only builds the XAML-defined menu.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Suche.Menues
{
    /// <summary>
    /// Interaktionslogik für MnPatientSuche.xaml
    /// </summary>
    public partial class MnPatientSuche : Ribbon
    {
        public MnPatientSuche()
        {
            InitializeComponent();
        }
    }
}
