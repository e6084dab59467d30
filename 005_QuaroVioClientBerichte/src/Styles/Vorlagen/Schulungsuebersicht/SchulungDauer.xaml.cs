using QuaroVio.Client.Berichte.BasisKlassen;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen.Schulungsuebersicht
{
    /// <summary>
    /// Abschnitt der Schulungsübersicht: Dauer der Schulung (Datenkontext: ViewModel des Ausdrucks)
    /// </summary>
    public partial class SchulungDauer : UserControlBasisSchulungsuebersicht
    {
        public SchulungDauer()
        {
            InitializeComponent();
        }
    }
}
