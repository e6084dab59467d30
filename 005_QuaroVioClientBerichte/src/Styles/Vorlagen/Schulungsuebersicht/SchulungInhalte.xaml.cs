using QuaroVio.Client.Berichte.BasisKlassen;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen.Schulungsuebersicht
{
    /// <summary>
    /// Abschnitt der Schulungsübersicht: Schulungsinhalte (Datenkontext: ViewModel des Ausdrucks)
    /// </summary>
    public partial class SchulungInhalte : UserControlBasisSchulungsuebersicht
    {
        public SchulungInhalte()
        {
            InitializeComponent();
        }
    }
}
