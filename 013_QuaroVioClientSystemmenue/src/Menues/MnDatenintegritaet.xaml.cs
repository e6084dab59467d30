/*
 * Code-behind of a WPF Ribbon menu containing only its constructor.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Systemmenue.Menues
{
    /// <summary>
    /// Interaktionslogik für MnDatenintegritaet.xaml
    /// </summary>
    public partial class MnDatenintegritaet : Ribbon
    {
        public MnDatenintegritaet()
        {
            // Loads the ribbon content declared in the XAML.
            InitializeComponent();
        }
    }
}
