/*
 * Code-behind for a WPF Ribbon menu whose constructor only loads its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.EingabeWeitere.Menues
{
    /// <summary>
    /// Interaktionslogik für MnVerwandte.xaml
    /// </summary>
    public partial class MnVerwandte : Ribbon
    {
        public MnVerwandte()
        {
            InitializeComponent();
        }

    }
}
