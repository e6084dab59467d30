/*
 * Code-behind of a WPF Ribbon menu whose only member is the constructor.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Systemmenue.Menues
{
    /// <summary>
    /// Interaktionslogik für MnArztbriefvorlagenVerwaltung.xaml
    /// </summary>
    public partial class MnArztbriefvorlagenVerwaltung : Ribbon
    {
        public MnArztbriefvorlagenVerwaltung()
        {
            // Named elements from the XAML stay null until this call returns.
            InitializeComponent();
        }
    }
}
