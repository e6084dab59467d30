using System.Xml.Serialization;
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

    /// <summary>
    /// Steuerelement für Bemerkungen zur Fotodokumentation
    /// </summary>
    public partial class FotodokumentationBemerkung : BasisKlassen.UserControlBasisBemerkung
    {
        /// <summary>
        /// Raises change notification so the bound text in the layout updates after construction.
        /// </summary>
        public override string text { get => _text; set { _text = value; HinweisEigenschaftGeaendert(nameof(text)); } }
        string _text = string.Empty;

		/// <summary>
		/// Initialisiere neue Instanz (Default) von FotodokumentationBemerkung
		/// </summary>
		public FotodokumentationBemerkung()
        {
            InitializeComponent();
            // The layout binds to this control's own properties.
            this.DataContext = this;
        }

        /// <summary>
        /// Initialisiere neue Instanz von FotodokumentationBemerkung
        /// </summary>
        /// <param name="bemerkung">der Text der Bemerkung</param>
        public FotodokumentationBemerkung(string bemerkung)
        {
            InitializeComponent();
            this.DataContext = this;
            // Set after the DataContext, so the notification reaches the bindings at once.
            this.text = bemerkung;

        }

        /// <summary>
        /// Hole die Bezeichnung des Fotos
        /// </summary>
        /// <param name="fotodoku">Objekt mit der Fotodokumenation</param>
        /// <returns>Bezeichnung</returns>
        private string holeBezeichnungBild(Fotodokumentation fotodoku)
        {
            // Stays empty if no documentation is given or the photo type has no dictionary
            // attribute.
            var bezeichnung = string.Empty;
            if (fotodoku != null)
            {              
                // Looks up the dictionary entry attached to the photo type value.
                var attFotoText = SprachDateien.ladeAttribut<ArtFoto, WoerterbucheintragFotoBerichtAttribute>(fotodoku.FotoArt);
                if (attFotoText != null)
                    bezeichnung = attFotoText.eintragWoerterbuch;
           
            }           
            return bezeichnung;
        }

    }
}
