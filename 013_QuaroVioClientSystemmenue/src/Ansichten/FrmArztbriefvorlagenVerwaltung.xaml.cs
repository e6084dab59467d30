/*
 * Code-behind of a WPF UserControl that adds nothing beyond its constructor.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Systemmenue.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmArztbriefvorlagenVerwaltung.xaml
    /// </summary>
    public partial class FrmArztbriefvorlagenVerwaltung : UserControl
    {
        public FrmArztbriefvorlagenVerwaltung()
        {
            // Named elements from the XAML stay null until this call returns.
            InitializeComponent();
        }
    }
}
