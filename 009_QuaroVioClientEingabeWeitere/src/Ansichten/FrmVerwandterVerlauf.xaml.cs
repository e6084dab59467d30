/*
 * Code-behind of an input mask derived from Eingabemaske; the constructor only loads its XAML.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.EingabeWeitere.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmVerwandterVerlauf.xaml
    /// </summary>
    public partial class FrmVerwandterVerlauf : Eingabemaske
    {
        public FrmVerwandterVerlauf()
        {
            InitializeComponent();
        }
    }
}
