using QuaroVio.Client.Berichte.BasisKlassen;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen.Schulungsuebersicht
{
    /// <summary>
    /// Abschnitt der Schulungsübersicht: Art der Schulung (Datenkontext: ViewModel des Ausdrucks)
    /// </summary>
    public partial class SchulungArt : UserControlBasisSchulungsuebersicht
    {
        public SchulungArt()
        {
            InitializeComponent();
        }
    }
}
