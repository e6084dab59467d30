/*
 * Code-behind for the FrmSucheSerienbrief user control; the constructor only loads its XAML
 * layout.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmSucheSerienbrief.xaml
    /// </summary>
    public partial class FrmSucheSerienbrief : UserControl
    {
        public FrmSucheSerienbrief()
        {
            InitializeComponent();
        }
    }
}
