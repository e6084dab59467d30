/*
 * Code-behind for a Ribbon declared in XAML; the constructor only calls InitializeComponent to
 * build that markup.
 */
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Suche.Menues
{
    /// <summary>
    /// Interaktionslogik für MnAuswahlDatumSonstiges.xaml
    /// </summary>
    public partial class MnAuswahlDatumSonstiges : Ribbon
    {       
        public MnAuswahlDatumSonstiges()
        {
            InitializeComponent();
        }
    }
}
