/*
 * Code-behind of a view deriving from Eingabemaske, constructor only.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Uebersicht.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmStatistik.xaml
    /// </summary>
    public partial class FrmStatistik : Eingabemaske
    {
        public FrmStatistik()
        {
            // Loads the view's layout declared in the XAML.
            InitializeComponent();
        }
    }
}
