using QuaroVio.Mediator.Kommandos.Kontextmenue;

namespace QuaroVio.Client.EingabeWeitere.BasisKlassen
{
    /// <summary>
    /// Basis-Klasse, von der alle View-Models abgeleitet werden müssen, welcher die textlichen Eingabemasken aus dem Ordner Verwandte implementieren.
    /// </summary>
    public abstract class VmEingabeVerwandteBasis : QuaroVio.Client.Allgemein.BasisKlassen.ViewModels.VmEingabeBasis
    {
        /// <summary>
        /// Aufruf der Informationen des Datenfeldes
        /// </summary>
        /// <param name="kontextmenue"></param>
        /// <param name="uiElement"></param>
        protected override void aufrufInformationenFeld(QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue kontextmenue, System.Windows.UIElement uiElement)
        {
            // Only the field information entry is served here; the other context menu actions of
            // this base class are overridden with empty bodies, so choosing them does nothing.
            QuaroVio.Mediator.Kommandos.Kontextmenue.AufrufKontextmenueInformationen aufkmi = new AufrufKontextmenueInformationen(kontextmenue, uiElement);
            // The call opens the information for the field that the context menu belongs to.
            aufkmi.aufrufInformationenFeld();
        }

        /// <summary>
        /// Aufruf des Umrechnungsprogrammteils
        /// </summary>
        /// <param name="kontextmenue"></param>
        /// <param name="uiElement"></param>
        protected override void aufrufWertUmrechnen(QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue kontextmenue, System.Windows.UIElement uiElement)
        {
        }

        /// <summary>
        /// Aufruf der Änderungshistorie des Feldes
        /// </summary>
        /// <param name="kontextmenue"></param>
        /// <param name="uiElement"></param>
        protected override void aufrufAenderungshistorie(QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue kontextmenue, System.Windows.UIElement uiElement)
        {
        }

        /// <summary>
        /// Aufruf des Verlaufs der Werte des Feldes
        /// </summary>
        /// <param name="kontextmenue"></param>
        /// <param name="uiElement"></param>
        protected override void aufrufVerlaufTabelle(QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue kontextmenue, System.Windows.UIElement uiElement)
        {
        }

        /// <summary>
        /// Aufruf des Memos
        /// </summary>
        /// <param name="kontextmenue"></param>
        /// <param name="uiElement"></param>
        protected override void aufrufMemoAnzeige(QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue kontextmenue, System.Windows.UIElement uiElement)
        {
        }
    }
}
