using QuaroVio.Client.Berichte.BasisKlassen;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen.Schulungsuebersicht
{
    /// <summary>
    /// Abschnitt der Schulungsübersicht: Schulungsprogramme (Datenkontext: ViewModel des Ausdrucks)
    /// </summary>
    public partial class SchulungProgramme : UserControlBasisSchulungsuebersicht
    {
        public SchulungProgramme()
        {
            InitializeComponent();
        }
    }
}
