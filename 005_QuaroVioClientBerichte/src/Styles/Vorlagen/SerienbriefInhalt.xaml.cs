/*
 * Control for the body of a serial letter. Its XAML binds to the control itself, and the
 * overridden text property notifies bindings on every assignment, so content can be set after
 * construction.
 */
using System.Windows;
using System.Windows.Controls;



namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    using QuaroVio.Allgemein.AttributKlassen.Fotodokumentation;
    using QuaroVio.Client.Allgemein.Funktionen;
    using QuaroVio.Daten.Datenstrukturen.Patientendaten;
    using QuaroVio.Allgemein.Funktionen;
    using QuaroVio.Allgemein.Auflistungen;
    using static QuaroVio.Allgemein.Auflistungen.AuflistungenFotodokumentation;
    using static QuaroVio.Daten.Funktionen.StringFunktionen;

    public partial class SerienbriefInhalt : BasisKlassen.UserControlBasisBemerkung
    {
        public override string text { get => _text; set { _text = value; HinweisEigenschaftGeaendert(nameof(text)); } }
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        string _text = string.Empty;

        public SerienbriefInhalt()
        {
            InitializeComponent();
            this.DataContext = this;
        }
    }
}
