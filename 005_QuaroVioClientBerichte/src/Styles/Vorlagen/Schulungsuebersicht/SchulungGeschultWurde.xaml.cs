using QuaroVio.Client.Berichte.BasisKlassen;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen.Schulungsuebersicht
{
    /// <summary>
    /// Abschnitt der Schulungsübersicht: Wer geschult wurde (Datenkontext: ViewModel des Ausdrucks)
    /// </summary>
    public partial class SchulungGeschultWurde : UserControlBasisSchulungsuebersicht
    {
        public SchulungGeschultWurde()
        {
            InitializeComponent();
        }
    }
}
