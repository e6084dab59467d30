/*
 * View model for editing the text of one memo field. It receives the field's text, its UI element
 * and a text-block category through a MemofeldBearbeiten event, and on save it publishes a
 * MemofeldAktualisierung carrying the edited text and the same element. The same event type is
 * used a second time: after the text-block module is opened, fuegeTextbausteinHinzu receives the
 * chosen block. Because ladeText unsubscribes itself before that second use, a returned block
 * never reloads the field. This editor holds no record lock, and cancelling discards the text
 * without asking.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using Prism.Events;
using System;
using System.Windows;
using System.Windows.Input;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;

namespace QuaroVio.Client.EingabeWeitere.ViewModels
{
    public class VmMemofeldBearbeiten : VmEingabeBasis
    {
        /// <summary>
        /// Kept only so it can be sent back, unchanged, in MemofeldAktualisierung.
        /// </summary>
        private UIElement _uiElement;
        /// <summary>
        /// Set by ladeText. It appears in the ribbon label and limits which text blocks the
        /// text-block module shows.
        /// </summary>
        private TextbausteineKategorie _kategorie;

        /// <summary>
        /// Filled from the text-block module's reply. This class never merges it into text itself.
        /// </summary>
        private string _hinzugefuegterText;
        private string _text;
        private RelayCommand _kommandoTextbausteineVerwalten;

        public string hinzugefuegterText
        {
            get { return _hinzugefuegterText; }
            set
            {
                _hinzugefuegterText = value;
                HinweisEigenschaftGeaendert(nameof(hinzugefuegterText));
            }
        }
        public string text
        {
            get { return _text; }
            set
            {
                _text = value;
                HinweisEigenschaftGeaendert(nameof(text));
            }
        }
        public string bezeichnungRibbonTab
        {
            get
            {
                // Rebuilt on every read, as in "<wbEingabefeldBearbeiten entry>: <category
                // entry>".
                return SprachDateien.ladeZeichenKetten("wbEingabefeldBearbeiten") + ": " + SprachDateien.ladeWoerterbuchEintragAusEnum(_kategorie);
            }
        }

        public RelayCommand kommandoTextbausteineVerwalten
        {
            get
            {
                // The command is created on first access and the same instance is reused after
                // that.
                if (_kommandoTextbausteineVerwalten is null)
                {
                    _kommandoTextbausteineVerwalten = new RelayCommand(verwalteTextbausteine);
                }
                return _kommandoTextbausteineVerwalten;
            }
        }

        public VmMemofeldBearbeiten() : base()
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<MemofeldBearbeiten>>().Subscribe(ladeText);

            eigenesMenue = "MnMemofeldBearbeiten";
            eigenerArbeitsbereich = "FrmMemofeldBearbeiten";
        }

        public void fuegeTextbausteinHinzu(MemofeldBearbeiten memofeld)
        {
            // Removing the handler on arrival means each call to verwalteTextbausteine takes only
            // one returned text block.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<MemofeldBearbeiten>>().Unsubscribe(fuegeTextbausteinHinzu);

            hinzugefuegterText = memofeld.wert;
        }

        private void verwalteTextbausteine()
        {
            verschiebeFokus();

            // Unsubscribing before subscribing keeps a single subscription, even when the command
            // runs several times without a reply.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<MemofeldBearbeiten>>().Unsubscribe(fuegeTextbausteinHinzu);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<MemofeldBearbeiten>>().Subscribe(fuegeTextbausteinHinzu);

            // Opens the text-block module in assignment overview for this category and passes
            // along this module's own workspace and menu names.
            RufeAnderesModulAufGenerisch(new CmdZeigeModulSystemeinstellungen("MdlTextbausteine", "FrmTextbausteine", "MnTextbausteine"), new AufrufTextbausteine(artAufrufUebersicht.uebersichtFuerZuordnung, _kategorie), "FrmMemofeldBearbeiten", "MnMemofeldBearbeiten");
        }

        public void ladeText(MemofeldBearbeiten memofeld)
        {
            // The handler unsubscribes first, so later MemofeldBearbeiten events, such as
            // text-block replies, are not taken as a new field to load.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<MemofeldBearbeiten>>().Unsubscribe(ladeText);

            _uiElement = memofeld.uiElement;

            text = memofeld.wert;

            _kategorie = memofeld.kategorie;
        }

        /// <summary>
        /// Removes both of this module's regions and reactivates the previous module. A failure is
        /// reported only through Fehlermeldungen.
        /// </summary>
        protected override void schliesseModul()
        {
            try
            {
                entferneRegionBeide(eigenesMenue, eigenerArbeitsbereich);
                aktiviereVorherigesModul();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        protected override void datenSpeichern()
        {
            Mouse.SetCursor(Cursors.Wait);

            try
            {
                verschiebeFokus();

                // The update captures text and the element before closing, and it is published
                // only after this module's regions have been removed.
                MemofeldAktualisierung memofeldAktualisierung = new MemofeldAktualisierung(text, _uiElement);

                schliesseModul();

                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<MemofeldAktualisierung>>().Publish(memofeldAktualisierung);
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

            Mouse.SetCursor(Cursors.Arrow);
        }

        protected override void eingabeAbbrechen()
        {
            // Cancelling only closes the module. Nothing is published, so the field's original
            // text stays as it was.
            try
            {
                schliesseModul();
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }
    }
}
