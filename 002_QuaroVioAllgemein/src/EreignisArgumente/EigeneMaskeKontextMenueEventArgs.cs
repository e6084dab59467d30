/*
 * Event data for a context-menu action on a custom input mask: the UI element that was clicked and
 * the chosen menu entry. It does not derive from EventArgs, so it cannot be used with
 * EventHandler<T> constraints that require EventArgs.
 */
using System.Windows;
using AuflistungenEingabemaske = QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;

namespace QuaroVio.Allgemein.EreignisArgumente
{
    public class EigeneMaskeKontextMenueEventArgs
    {
        private UIElement _steuerElementGeklickt;
        public UIElement steuerElementGeklickt
        {
            get { return _steuerElementGeklickt; }
            set { _steuerElementGeklickt = value; }
        }

        private AuflistungenEingabemaske.kontextmenueElemente _aktion;
        public AuflistungenEingabemaske.kontextmenueElemente aktion
        {
            get { return _aktion; }
            set { _aktion = value; }
        }

        /// <summary>
        /// This overload leaves aktion at the enum's default, the member with value 0. Use the
        /// two-argument form when the chosen entry matters.
        /// </summary>
        public EigeneMaskeKontextMenueEventArgs(UIElement elementGeklickt)
        {
            steuerElementGeklickt = elementGeklickt;
        }

        public EigeneMaskeKontextMenueEventArgs(UIElement elementGeklickt, AuflistungenEingabemaske.kontextmenueElemente artElement)
        {
            steuerElementGeklickt = elementGeklickt;
            aktion = artElement;
        }
    }
}
