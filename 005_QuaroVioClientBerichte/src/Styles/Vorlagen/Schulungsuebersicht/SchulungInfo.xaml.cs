using QuaroVio.Client.Berichte.BasisKlassen;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen.Schulungsuebersicht
{
    /// <summary>
    /// Abschnitt der Schulungsübersicht: Angaben zur Schulung (Datenkontext: ViewModel des Ausdrucks)
    /// </summary>
    public partial class SchulungInfo : UserControlBasisSchulungsuebersicht
    {
        public SchulungInfo()
        {
            InitializeComponent();
        }
    }
}
