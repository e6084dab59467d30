/*
 * Code-behind of an input mask derived from Eingabemaske; the constructor only loads its XAML
 * content.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.EingabeWeitere.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmVerwandterStammdaten.xaml
    /// </summary>
    public partial class FrmVerwandterStammdaten : Eingabemaske
    {
        public FrmVerwandterStammdaten()
        {
            InitializeComponent();
        }
    }
}
