/*
 * Code-behind for the MnPatientSucheDruckoptionen ribbon; the constructor only builds the menu
 * declared in XAML.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Suche.Menues
{
    /// <summary>
    /// Interaktionslogik für MnPatientSucheDruckoptionen.xaml
    /// </summary>
    public partial class MnPatientSucheDruckoptionen : Ribbon
    {
        public MnPatientSucheDruckoptionen()
        {
            InitializeComponent();
        }
    }
}
