/*
 * Code-behind of a WPF Ribbon menu holding just its constructor.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Systemmenue.Menues
{
    /// <summary>
    /// Interaktionslogik für MnEinheitendefinition.xaml
    /// </summary>
    public partial class MnEinheitendefinition : Ribbon
    {
        public MnEinheitendefinition()
        {
            // Builds the ribbon's tabs and buttons from its XAML markup.
            InitializeComponent();
        }
    }
}
