/*
 * Code-behind of a view deriving from Eingabemaske, holding only its constructor.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Uebersicht.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmPatientengruppeErgebnisVerlauf.xaml
    /// </summary>
    public partial class FrmPatientengruppeErgebnisVerlauf : Eingabemaske
    {
        public FrmPatientengruppeErgebnisVerlauf()
        {
            // Builds the view's elements and assigns its named fields from the XAML markup.
            InitializeComponent();
        }
    }
}
