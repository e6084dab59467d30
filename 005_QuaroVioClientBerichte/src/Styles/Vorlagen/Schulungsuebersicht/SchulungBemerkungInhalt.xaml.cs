/*
 * Holds one remark text of the training overview and binds its XAML to itself. The text setter
 * raises the change notice, so text assigned after construction still reaches the display.
 */
using QuaroVio.Client.Berichte.BasisKlassen;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen.Schulungsuebersicht
{
    /// <summary>
    /// Text der Bemerkungen der Schulungsübersicht; beim Seitenaufbau in Zeilen geteilt
    /// </summary>
    public partial class SchulungBemerkungInhalt : UserControlBasisBemerkung
    {
        /// <summary>
        /// Starting from an empty string keeps text non-null when only the parameterless
        /// constructor runs.
        /// </summary>
        private string _text = string.Empty;

        public override string text { get { return _text; } set { _text = value; HinweisEigenschaftGeaendert(nameof(text)); } }

        public SchulungBemerkungInhalt()
        {
            InitializeComponent();
            DataContext = this;
        }

        /// <summary>
        /// Chaining to this() first makes sure the component and DataContext exist before text is
        /// set.
        /// </summary>
        public SchulungBemerkungInhalt(string bemerkung) : this()
        {
            text = bemerkung;
        }
    }
}
