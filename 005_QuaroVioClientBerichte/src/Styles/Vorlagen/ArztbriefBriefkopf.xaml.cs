/*
 * Code-behind of a letter-header control whose XAML binds to its own kopf property, because the
 * constructor makes the control its own DataContext.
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
    using QuaroVio.Allgemein.Austausch;
    using QuaroVio.Daten.AuswahlOptionen;

    public partial class ArztbriefBriefkopf : BasisKlassen.UserControlArztbriefBasis
    {
        /// <summary>
        /// The setter raises no change notification, so the header data has to be assigned before
        /// the bindings read it for it to be shown.
        /// </summary>
        public BriefKopfBasis kopf { get => _kopf; set => _kopf = value; }

        BriefKopfBasis _kopf;

        /// <summary>
        /// Initialisiere neue Instanz von ArztbriefBriefkopf
        /// </summary>
        public ArztbriefBriefkopf()
        {
            InitializeComponent();           
            this.DataContext = this;
        }
    }
}
