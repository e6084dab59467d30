using System.Windows;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;

namespace QuaroVio.Daten.Allgemein.Strukturen
{
    /// <summary>
    /// Aufruf eines Elements aus dem Kontextmenü eines Feldes: das gewählte Element, der Schlüssel
    /// des Feldes im Kontextmenü und das Steuerelement des Feldes.
    /// </summary>
    public struct struktKontextmenue
    {
        public kontextmenueElemente element { get; set; }

        public int schluessel { get; set; }

        public UIElement uiElement { get; set; }

        public struktKontextmenue(kontextmenueElemente element, int schluessel, UIElement uiElement)
        {
            this.element = element;
            this.schluessel = schluessel;
            this.uiElement = uiElement;
        }
    }
}
