/*
 * Code-behind for a WPF user control whose elements come entirely from XAML.
 */
namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    using System.Windows.Controls;

    public partial class DDGUebersicht : UserControl
    {
        public DDGUebersicht()
        {
            this.InitializeComponent();
        }
    }
}
