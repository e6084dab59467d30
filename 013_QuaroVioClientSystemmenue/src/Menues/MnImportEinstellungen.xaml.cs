/*
 * Code-behind of a WPF Ribbon menu whose single member is the constructor.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Systemmenue.Menues
{
    /// <summary>
    /// Interaktionslogik für MnImportEinstellungen.xaml
    /// </summary>
    public partial class MnImportEinstellungen : Ribbon
    {
        public MnImportEinstellungen()
        {
            // Named XAML elements are assigned during this call, not before.
            InitializeComponent();
        }
    }
}
