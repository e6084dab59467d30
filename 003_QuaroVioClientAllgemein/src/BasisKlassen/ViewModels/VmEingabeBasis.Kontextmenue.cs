/*
 * Routes a chosen context-menu entry of an input field to one of five overridable hooks. The
 * command parameter, a struktKontextmenue, supplies the entry, the field key and the field's UI
 * element. The key is turned into a Kontextmenue and the popup context is cleared before dispatch.
 * The base hooks do nothing, so an entry has an effect only in masks that override its hook.
 */
using System.Windows;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;

namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// Aufrufe aus dem Kontextmenü eines Eingabefeldes, die die Eingabemasken überschreiben
    /// </summary>
    public abstract partial class VmEingabeBasis
    {
        private RelayCommand _kommandoKontextmenue;

        /// <summary>
        /// Führt das gewählte Element des Kontextmenüs aus; der Parameter ist ein struktKontextmenue
        /// (gewähltes Element, Schlüssel des Feldes, Steuerelement des Feldes)
        /// </summary>
        public RelayCommand kommandoKontextmenue
        {
            // Created once on first access, so every binding shares one command and handler.
            get { return _kommandoKontextmenue ?? (_kommandoKontextmenue = new RelayCommand(fuehreKontextmenueAus)); }
        }

        private void fuehreKontextmenueAus()
        {
            // The cast throws if the parameter stored on the command is null or not a
            // struktKontextmenue.
            struktKontextmenue aufruf = (struktKontextmenue)kommandoKontextmenue.uebergabeParameter;
            Kontextmenue kontextmenue = Kontextmenue.holeKontextMenue(aufruf.schluessel);
            // Clearing the popup context takes the menu out of the popup before the chosen action
            // runs.
            popupDataContextKontextMenue = null;

            // Any entry value without a case here is ignored.
            switch (aufruf.element)
            {
                case kontextmenueElemente.informationen:
                    aufrufInformationenFeld(kontextmenue, aufruf.uiElement);
                    break;
                case kontextmenueElemente.verlauftabelle:
                    aufrufVerlaufTabelle(kontextmenue, aufruf.uiElement);
                    break;
                case kontextmenueElemente.umrechnen:
                    aufrufWertUmrechnen(kontextmenue, aufruf.uiElement);
                    break;
                case kontextmenueElemente.aenderungen:
                    aufrufAenderungshistorie(kontextmenue, aufruf.uiElement);
                    break;
                case kontextmenueElemente.memoanzeige:
                    aufrufMemoAnzeige(kontextmenue, aufruf.uiElement);
                    break;
            }
        }

        /// <summary>
        /// Each hook receives the resolved menu for the field key and the field's element, so an
        /// override can act on that field.
        /// </summary>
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
