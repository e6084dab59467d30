/*
 * Control that shows a license text. It overrides text and IstFliesstext of
 * UserControlBasisBemerkung with setters that raise HinweisEigenschaftGeaendert, so bindings in
 * its XAML follow every change.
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

    public partial class Lizenzvertrag : BasisKlassen.UserControlBasisBemerkung
    {
        public override string text { get => _text; set { _text = value; HinweisEigenschaftGeaendert(nameof(text)); } }
        string _text = string.Empty;
        public override bool IstFliesstext { get => _istFliesstext; set { _istFliesstext = value; HinweisEigenschaftGeaendert(nameof(IstFliesstext)); } }
        /// <summary>
        /// Starts as true, so the text is treated as running text unless a caller sets it to false.
        /// </summary>
        bool _istFliesstext = true;

        /// <summary>
        /// Initialisiere neue Instanz (Default) von Lizenzvertrag
        /// </summary>
        public Lizenzvertrag()
        {
            InitializeComponent();
            this.DataContext = this;
        }

        /// <summary>
        /// Sets text after DataContext is assigned; the notifying setter lets the bound view pick
        /// up the value.
        /// </summary>
        public Lizenzvertrag(string text)
        {
            InitializeComponent();
            this.DataContext = this;
            this.text = text;
        }        
    }
}
