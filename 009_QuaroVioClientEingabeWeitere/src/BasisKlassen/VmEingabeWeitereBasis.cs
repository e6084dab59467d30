using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;
using QuaroVio.Mediator.Kommandos.Kontextmenue;
using System.Windows;

namespace QuaroVio.Client.EingabeWeitere.BasisKlassen
{
    /// <summary>
    /// Basis-Klasse, von der alle View-Models abgeleitet werden müssen, welcher die Eingaben des Bereichs "Verwandtschaft" aus dem Ordner EIngabeWeitere implementieren
    /// </summary>
    public abstract class VmEingabeWeitereBasis : VmDatenEingabeMehrzeiligBasis
    {
        /// <summary>
        /// Of the context menu actions, only the field information is carried out in this class;
        /// the others do nothing.
        /// </summary>
        public VmEingabeWeitereBasis()
        {   }

        /// <summary>
        /// Aufruf der Informationen des Datenfeldes
        /// </summary>
        /// <param name="kontextmenue">Das Kontextmenü</param>
        /// <param name="uiElement">Das Feld</param>
        protected override void aufrufInformationenFeld(Kontextmenue kontextmenue, UIElement uiElement)
        {
            // Opens the information belonging to the field that the context menu was called on.
            AufrufKontextmenueInformationen aufkmi = new AufrufKontextmenueInformationen(kontextmenue, uiElement);
            aufkmi.aufrufInformationenFeld();
        }

        /// <summary>
        /// Aufruf des Umrechnungsprogrammteils
        /// </summary>
        /// <param name="kontextmenue">Das Kontextmenü</param>
        /// <param name="uiElement">Das Feld</param>
        protected override void aufrufWertUmrechnen(Kontextmenue kontextmenue, UIElement uiElement)
        {   }

        /// <summary>
        /// Aufruf der Änderungshistorie des Feldes
        /// </summary>
        /// <param name="kontextmenue">Das Kontextmenü</param>
        /// <param name="uiElement">Das Feld</param>
        protected override void aufrufAenderungshistorie(Kontextmenue kontextmenue, UIElement uiElement)
        {   }

        /// <summary>
        /// Aufruf des Verlaufs der Werte des Feldes
        /// </summary>
        /// <param name="kontextmenue">Das Kontextmenü</param>
        /// <param name="uiElement">Das Feld</param>
        protected override void aufrufVerlaufTabelle(Kontextmenue kontextmenue, UIElement uiElement)
        {   }

        /// <summary>
        /// Aufruf des Memos
        /// </summary>
        /// <param name="kontextmenue">Das Kontextmenü</param>
        /// <param name="uiElement">Das Feld</param>
        protected override void aufrufMemoAnzeige(Kontextmenue kontextmenue, UIElement uiElement)
        {   }
    }
}
