using QuaroVio.Client.Berichte.BasisKlassen;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen.Schulungsuebersicht
{
    /// <summary>
    /// Abschnitt der Schulungsübersicht: Überschrift der Bemerkungen (Datenkontext: ViewModel des Ausdrucks)
    /// </summary>
    public partial class SchulungBemerkungUeberschrift : UserControlBasisSchulungsuebersicht
    {
        public SchulungBemerkungUeberschrift()
        {
            InitializeComponent();
        }
    }
}
