/*
 * Code-behind of a WPF Ribbon menu holding only its constructor.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Systemmenue.Menues
{
    /// <summary>
    /// Interaktionslogik für MnArztbriefvorlage.xaml
    /// </summary>
    public partial class MnArztbriefvorlage : Ribbon
    {
        public MnArztbriefvorlage()
        {
            // Builds the ribbon's tabs and controls from its XAML.
            InitializeComponent();
        }
    }
}
