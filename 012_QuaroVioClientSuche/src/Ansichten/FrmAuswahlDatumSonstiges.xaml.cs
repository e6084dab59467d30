/*
 * Code-behind for the FrmAuswahlDatumSonstiges user control, whose constructor only builds its
 * XAML-defined content and nothing more.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmAuswahlDatumSonstiges.xaml
    /// </summary>
    public partial class FrmAuswahlDatumSonstiges : UserControl
    {
        public FrmAuswahlDatumSonstiges()
        {
            InitializeComponent();
        }
    }
}
