/*
 * Code-behind of a user control; the constructor only loads its XAML content via
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.EingabeWeitere.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmKostentraeger.xaml
    /// </summary>
    public partial class FrmKostentraeger : UserControl
    {
        public FrmKostentraeger()
        {
            InitializeComponent();
        }
    }
}
