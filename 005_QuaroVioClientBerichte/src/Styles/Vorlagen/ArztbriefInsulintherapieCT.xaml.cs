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
    using QuaroVio.Allgemein.DatenAnzeige;

    public partial class ArztbriefInsulintherapieCT : BasisKlassen.UserControlBasisArztbriefInsulintherapie
    {
        /// <summary>
        /// initialisiere eine neue Instanz von ArztbriefInsulintherapieCT
        /// </summary>
        /// <param name="therapie">die Insulintherapie</param>
        /// <param name="therapieCT">die CT-Therapie</param>
        /// <param name="ausgabeWord">soll im Word geschrieben werden</param>
        /// <param name="arztbriefAggregiert">soll der Arztbrief aggregiert werden (Fremddokumentation unterdrücken)</param>
        public ArztbriefInsulintherapieCT(BasisInsulinTherapie therapie, CT therapieCT, bool ausgabeWord, bool arztbriefAggregiert) : base(therapie, therapieCT, ausgabeWord, arztbriefAggregiert)
        {
            InitializeComponent();
            this.DataContext = this;
        }
    }
}
