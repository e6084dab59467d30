/*
 * Code-behind of a WPF Ribbon menu with nothing beyond its constructor.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Systemmenue.Menues
{
    /// <summary>
    /// Interaktionslogik für MnEigeneMaskenVerwaltung.xaml
    /// </summary>
    public partial class MnEigeneMaskenVerwaltung : Ribbon
    {
        public MnEigeneMaskenVerwaltung()
        {
            // Code using named XAML elements must follow this call.
            InitializeComponent();
        }
    }
}
