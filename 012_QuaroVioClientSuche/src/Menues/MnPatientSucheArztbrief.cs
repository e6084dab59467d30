/*
 * Code-behind for the MnPatientSucheArztbrief ribbon; its constructor only loads the XAML-defined
 * menu content.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Suche.Menues
{
    /// <summary>
    /// Interaktionslogik für MnPatientSucheArztbrief.xaml
    /// </summary>
    public partial class MnPatientSucheArztbrief : Ribbon
    {
        public MnPatientSucheArztbrief()
        {
            InitializeComponent();
        }
    }
}
