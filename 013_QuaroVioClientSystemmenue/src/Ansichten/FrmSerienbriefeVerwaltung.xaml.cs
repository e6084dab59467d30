/*
 * Code-behind of a WPF UserControl that only runs its constructor.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Systemmenue.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmSerienbriefeVerwaltung.xaml
    /// </summary>
    public partial class FrmSerienbriefeVerwaltung : UserControl
    {
        public FrmSerienbriefeVerwaltung()
        {
            // Named XAML elements are assigned during this call, not before.
            InitializeComponent();
        }
    }
}
