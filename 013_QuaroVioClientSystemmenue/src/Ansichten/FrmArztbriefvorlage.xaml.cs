/*
 * Code-behind of a WPF UserControl; its only member is the constructor.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Systemmenue.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmArztbriefvorlage.xaml
    /// </summary>
    public partial class FrmArztbriefvorlage : UserControl
    {
        public FrmArztbriefvorlage()
        {
            // Loads the elements declared in the XAML markup.
            InitializeComponent();
        }
    }
}
