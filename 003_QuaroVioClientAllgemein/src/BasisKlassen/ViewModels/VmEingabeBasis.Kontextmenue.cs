using System.Windows;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;

namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// Aufrufe aus dem Kontextmenü eines Eingabefeldes, die die Eingabemasken überschreiben
    /// </summary>
    public abstract partial class VmEingabeBasis
    {
        protected virtual void aufrufAenderungshistorie(Kontextmenue kontextmenue, UIElement uiElement)
        {
        }

        protected virtual void aufrufInformationenFeld(Kontextmenue kontextmenue, UIElement uiElement)
        {
        }

        protected virtual void aufrufMemoAnzeige(Kontextmenue kontextmenue, UIElement uiElement)
        {
        }

        protected virtual void aufrufVerlaufTabelle(Kontextmenue kontextmenue, UIElement uiElement)
        {
        }

        protected virtual void aufrufWertUmrechnen(Kontextmenue kontextmenue, UIElement uiElement)
        {
        }
    }
}
