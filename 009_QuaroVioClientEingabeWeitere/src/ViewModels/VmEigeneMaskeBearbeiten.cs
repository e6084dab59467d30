/*
 * A view model for editing a custom input mask made of tabs whose grid cells hold controls. The
 * constructor subscribes to the mask-update message. The first message received supplies the mask
 * and the list of existing table names, and the handler then unsubscribes. A right-click on a cell
 * opens a popup context menu, built from a VmEigeneMaskeKontextmenue. That popup's event comes
 * back to verarbeiteKontextMenueKlick, which sends each chosen action to the matching field or
 * label handler. Saving validates the mask and republishes the same message object with its flags
 * set, then closes the module. Cancelling asks for confirmation first and publishes with saving
 * turned off.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.EingabeWeitere.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Kontextmenue;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using QuaroVio.Daten.Funktionen.Kopierer;
using QuaroVio.Mediator.Kommandos;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuaroVio.Client.EingabeWeitere.ViewModels
{
    class VmEigeneMaskeBearbeiten : VmEingabeWeitereBasis
    {
        /// <summary>
        /// The message received in ladeEigeneMaske. It is reused and published again by
        /// datenSpeichern and eingabeAbbrechen, so a message must have arrived before either runs.
        /// </summary>
        private EigeneMaskeAktualisierung _eigeneMaskeAktualisierung;

        private readonly ControlTemplate _cntrltmpltKontextMenueNeu;
        private readonly ControlTemplate _cntrltmpltKontextMenueBearbeiten;

        /// <summary>
        /// Entries for the menu on a cell that already holds a control. Both lists are loaded once
        /// per view model instance, when the field is initialised.
        /// </summary>
        private readonly KontextmenueElementListe _listeKontextMenueBearbeiten = KontextmenueElement.ladeKontextMenue(AuflistungenKontextMenue.artKontextmenue.eigeneMaskeFeldBearbeiten);

        /// <summary>
        /// Entries for the menu on a blank cell.
        /// </summary>
        private readonly KontextmenueElementListe _listeKontextMenueNeu = KontextmenueElement.ladeKontextMenue(AuflistungenKontextMenue.artKontextmenue.eigeneMaskeFeldNeu);

        /// <summary>
        /// The other table names the mask's own table name must not clash with. It is handed to
        /// validiereEigeneMaske when saving.
        /// </summary>
        private List<string> _listeVorhandenTabellennamen;

        private EigeneMaske _datensatz;
        public EigeneMaske Datensatz
        {
            get => _datensatz;
            set
            {
                _datensatz = value;
                HinweisEigenschaftGeaendert(nameof(Datensatz));
            }
        }

        /// <summary>
        /// The tab currently being edited. Tab deletion, field editing and field deletion all work
        /// on this tab.
        /// </summary>
        public EigeneMaskeReiter _reiterBearbeitung;
        public EigeneMaskeReiter reiterBearbeitung
        {
            get => _reiterBearbeitung;
            set
            {
                _reiterBearbeitung = value;
                HinweisEigenschaftGeaendert(nameof(reiterBearbeitung));
            }
        }

        private RelayCommand<StackPanelEigeneMaskeSteuerElement> _kommandoRechtsklickSteuerelement;
        public RelayCommand<StackPanelEigeneMaskeSteuerElement> kommandoRechtsklickSteuerelement
        {
            get
            {
                if (_kommandoRechtsklickSteuerelement == null)
                {
                    _kommandoRechtsklickSteuerelement = new RelayCommand<StackPanelEigeneMaskeSteuerElement>(rechtsklickSteuerElement);
                }
                return _kommandoRechtsklickSteuerelement;
            }
        }

        private RelayCommand _kommandoReiterHinzufuegen;
        public RelayCommand kommandoReiterHinzufuegen
        {
            get
            {
                if (_kommandoReiterHinzufuegen == null)
                {
                    _kommandoReiterHinzufuegen = new RelayCommand(reiterHinzufuegen);
                }
                return _kommandoReiterHinzufuegen;
            }
        }

        private RelayCommand _kommandoReiterAktuellLoeschen;
        public RelayCommand kommandoReiterAktuellLoeschen
        {
            get
            {
                if (_kommandoReiterAktuellLoeschen == null)
                {
                    // The command is enabled only while the mask has more than ANZAHLREITERMINIMAL
                    // tabs, so the last tab cannot be removed.
                    _kommandoReiterAktuellLoeschen = new RelayCommand(reiterAktuellLoeschen, kannReiterAktuellGeloeschtWerden);
                }
                return _kommandoReiterAktuellLoeschen;
            }
        }

        private const string SCHLUESSELCONTROLTEMPLATEKONTEXTMENUENEU = "VlgKontextMenueEigeneMaskeFeldAnlegen";
        private const string SCHLUESSELCONTROLTEMPLATEKONTEXTMENUEBEARBEITEN = "VlgKontextMenueEigeneMaskeFeldBearbeiten";
        /// <summary>
        /// The maximum label length passed to the input dialog for new and changed labels.
        /// </summary>
        private const int MAXIMALELAENGEBESCHRIFTUNG = 42;
        private const int ANZAHLREITERMINIMAL = 1;

        public VmEigeneMaskeBearbeiten()
        {
            // Both popup templates are looked up by resource key once, at construction.
            _cntrltmpltKontextMenueNeu = SprachDateien.ladeRessource<ControlTemplate>(SCHLUESSELCONTROLTEMPLATEKONTEXTMENUENEU);
            _cntrltmpltKontextMenueBearbeiten = SprachDateien.ladeRessource<ControlTemplate>(SCHLUESSELCONTROLTEMPLATEKONTEXTMENUEBEARBEITEN);

            // The first subscription delivers the mask to edit. The second remembers the previous
            // view model, handled by the base class.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EigeneMaskeAktualisierung>>().Subscribe(ladeEigeneMaske);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);

            // These names are assigned to inherited members that identify this module's menu and
            // workspace.
            eigenesMenue = "MnEigeneMaskeBearbeiten";
            eigenerArbeitsbereich = "FrmEigeneMaskeBearbeiten";
        }

        private void zeigeKontextmenueAnEigeneMaske(StackPanelEigeneMaskeSteuerElement stackPanel, ControlTemplate controlTemplateKontextMenue, KontextmenueElementListe listeElementeKontextmenue)
        {
            // Marks the panel while its menu is open. verarbeiteKontextMenueKlick clears the mark
            // again.
            stackPanel.KontextMenueAufgerufen = true;
            var kontxtMenuEigen = new VmEigeneMaskeKontextmenue(controlTemplateKontextMenue, listeElementeKontextmenue, stackPanel);
            // The popup raises this event both when an entry is clicked and when it closes without
            // a choice.
            kontxtMenuEigen.verarbeiteKontextMenue += verarbeiteKontextMenueKlick;
            // The popup view model becomes the data context of the inherited popup property before
            // it is opened.
            popupDataContextKontextMenue = kontxtMenuEigen;
            kontxtMenuEigen.popupGeoeffnetKontextMenue = true;
        }

        private void ladeEigeneMaske(EigeneMaskeAktualisierung obj)
        {
            // Unsubscribing first means later publishes of the same message type do not reload the
            // mask. This includes this view model's own publishes on save or cancel.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EigeneMaskeAktualisierung>>().Unsubscribe(ladeEigeneMaske);
            _eigeneMaskeAktualisierung = obj;
            Datensatz = obj.Datensatz;
            // The mask's own table name is removed, so keeping the same name does not count as a
            // clash. Example: the name " Kunden " becomes "kunden", and every entry exactly equal
            // to "kunden" is dropped.
            if (!string.IsNullOrEmpty(Datensatz.nameTabelle))
            {
                _listeVorhandenTabellennamen = obj.listeBestehendeTabellennamen
                                                  .Where(x => x != Datensatz.nameTabelle.Trim().ToLower())
                                                  .ToList();
            }
            else
            {
                _listeVorhandenTabellennamen = obj.listeBestehendeTabellennamen.ToList();
            }
        }

        private void rechtsklickSteuerElement(StackPanelEigeneMaskeSteuerElement stackPanelSteuerElement)
        {
            // Only a DataContext that is a grid position paired with a control is handled. Any
            // other right-click does nothing.
            if (stackPanelSteuerElement.DataContext is KeyValuePair<GridPosition, EigeneMaskeSteuerelement> geklickt)
            {
                // A blank cell gets the "new" menu; an occupied cell gets the edit menu.
                if (geklickt.Value.blankoSteuerelement)
                {
                    zeigeKontextmenueAnEigeneMaske(stackPanelSteuerElement, _cntrltmpltKontextMenueNeu, _listeKontextMenueNeu);
                }
                else
                {
                    zeigeKontextmenueAnEigeneMaske(stackPanelSteuerElement, _cntrltmpltKontextMenueBearbeiten, _listeKontextMenueBearbeiten);
                }
            }
        }

        private void reiterHinzufuegen()
        {
            Datensatz.fuegeReiterHinzu();
        }

        private void reiterAktuellLoeschen()
        {
            // The next selection is worked out from the removed tab's position in the order while
            // that tab is still in the list. The selection is switched next, and only then is the
            // remembered tab deleted.
            if (reiterBearbeitung.pruefeLoeschenMoeglichReiter())
            {
                var reiterGeloescht = reiterBearbeitung;
                int idReiterNeu = Datensatz.listeReiter.holeIdSelektionReiterNachLoeschen(reiterBearbeitung.reihenfolgeReiter);
                reiterBearbeitung = Datensatz.listeReiter.holeReiterId(idReiterNeu);
                Datensatz.loescheAktuellenReiter(reiterGeloescht);
            }
        }

        private bool kannReiterAktuellGeloeschtWerden()
        {
            return Datensatz.listeReiter.Count > ANZAHLREITERMINIMAL;
        }

        private void verarbeiteKontextMenueKlick(object sender, EigeneMaskeKontextMenueEventArgs e)
        {
            // The popup is cleared in every case, whether an entry was chosen or the popup was
            // simply closed.
            popupDataContextKontextMenue = null;

            if (!(e.steuerElementGeklickt is StackPanelEigeneMaskeSteuerElement stackPanel))
            {
                return;
            }
            // The mark is reset before the sender check, so it is also cleared when the menu
            // closes without a choice.
            stackPanel.KontextMenueAufgerufen = false;

            // A null sender comes from the popup being closed (popupGeoeffnetKontextMenue set to
            // false). In that case there is no action to run.
            if (sender == null)
            {
                return;
            }

            switch (e.aktion)
            {
                case AuflistungenEingabemasken.kontextmenueElemente.feldbearbeiten:
                    verarbeiteKontextMenueFeldBearbeiten(stackPanel);
                    break;
                case AuflistungenEingabemasken.kontextmenueElemente.beschriftungaendern:
                    verarbeiteKontextMenueBeschriftungAendern(stackPanel);
                    break;
                case AuflistungenEingabemasken.kontextmenueElemente.feldloeschen:
                    verarbeiteKontextMenueLoeschen(stackPanel);
                    break;

                // neu
                case AuflistungenEingabemasken.kontextmenueElemente.feldneu:
                    verarbeiteKontextMenueFeldNeu(stackPanel);
                    break;

                case AuflistungenEingabemasken.kontextmenueElemente.beschriftungneu:
                    verarbeiteKontextMenueBeschriftungNeu(stackPanel);
                    break;
            }
        }

        private delegate void VerarbeiteKontextMenueHandler(StackPanelEigeneMaskeSteuerElement stackPanel);

        private void verarbeiteKontextMenueBeschriftungNeu(StackPanelEigeneMaskeSteuerElement stackPanel)
        {
            // An empty or whitespace-only input adds no label.
            var beschriftung = AufrufEingabeFeld.rufeEingabeFeldAuf("wbBeschriftungAnlegenNeu", "wbBeschriftungAnlegenNeuInfo", MAXIMALELAENGEBESCHRIFTUNG);
            if (!string.IsNullOrWhiteSpace(beschriftung))
            {
                stackPanel.fuegeBeschriftungHinzu(beschriftung);
            }
        }

        private void verarbeiteKontextMenueBeschriftungAendern(StackPanelEigeneMaskeSteuerElement stackPanel)
        {
            if (stackPanel.DataContext is KeyValuePair<GridPosition, EigeneMaskeSteuerelement> geklickt)
            {
                // The dialog is prefilled with the current label. An empty result leaves the label
                // unchanged.
                var beschriftung = AufrufEingabeFeld.rufeEingabeFeldAuf("wbBeschriftungBearbeiten", "wbBeschriftungAnlegenNeuInfo", MAXIMALELAENGEBESCHRIFTUNG,
                    geklickt.Value.beschriftungSteuerelement);
                if (!string.IsNullOrEmpty(beschriftung))
                {
                    geklickt.Value.beschriftungSteuerelement = beschriftung;
                }
            }
        }

        private void verarbeiteKontextMenueFeldNeu(StackPanelEigeneMaskeSteuerElement stackPanel)
        {
            verarbeiteKontextMenueFeld(stackPanel, AuflistungenEingabemasken.modusBearbeitung.neu);
        }

        private void verarbeiteKontextMenueFeldBearbeiten(StackPanelEigeneMaskeSteuerElement stackPanel)
        {
            verarbeiteKontextMenueFeld(stackPanel, AuflistungenEingabemasken.modusBearbeitung.bearbeiten);
        }

        private void verarbeiteKontextMenueFeld(StackPanelEigeneMaskeSteuerElement stackPanel, AuflistungenEingabemasken.modusBearbeitung artBearbeitung)
        {
            if (stackPanel.DataContext is KeyValuePair<GridPosition, EigeneMaskeSteuerelement> geklickt)
            {
                // The dialog works on a copy, so geklickt.Value keeps its earlier state for the
                // rename check below. A null result means nothing is applied.
                var feldVorherText = BasisDatenKopierer.erstelleKopie<EigeneMaskeSteuerelement>(geklickt.Value);
                // The dialog also receives every control of the mask, taken from all tabs.
                var ergebnis = AufrufDefinitionFeldEigeneMaske.rufeDefinitionFeldEigeneMaskenAuf(feldVorherText, Datensatz.ladeAlleSteuerelemente(), artBearbeitung);
                if (ergebnis != null)
                {
                    // The result replaces the control at the same grid position in the current
                    // tab.
                    this.reiterBearbeitung.setzeBearbeitetesSteuerelement(geklickt.Key, ergebnis);
                    verarbeiteAenderungFeldnameBerechnung(ergebnis, geklickt.Value);
                }
            }
        }

        private void verarbeiteKontextMenueLoeschen(StackPanelEigeneMaskeSteuerElement stackPanel)
        {
            if (stackPanel.DataContext is KeyValuePair<GridPosition, EigeneMaskeSteuerelement> geklickt)
            {
                Datensatz.listeReiter.loescheSteuerelement(this.reiterBearbeitung, geklickt);
            }
        }

        private void verarbeiteAenderungFeldnameBerechnung(EigeneMaskeSteuerelement elementJetzt, EigeneMaskeSteuerelement elementVorher)
        {
            // A rename is passed on only when both old and new controls are number controls and
            // their database field names differ. Example: "Betrag" renamed to "Summe" calls the
            // tab list with ("Summe", "Betrag").
            if (elementJetzt is EigeneMaskeSteuerelementZahl && elementVorher is EigeneMaskeSteuerelementZahl && !elementJetzt.feldnameDatenbank.Equals(elementVorher.feldnameDatenbank))
            {
                Datensatz.listeReiter.verarbeiteAenderungFeldnameBerechnung(elementJetzt.feldnameDatenbank, elementVorher.feldnameDatenbank);
            }
        }

        protected override void datenSpeichern()
        {
            // The wait cursor is set back to the arrow after the try block, including when an
            // exception was caught and reported.
            Mouse.SetCursor(Cursors.Wait);
            try
            {
                // If validation fails, nothing is published and the module stays open.
                if (Datensatz.validiereEigeneMaske(_listeVorhandenTabellennamen, true))
                {
                    verschiebeFokus();
                    var obj = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EigeneMaskeAktualisierung>>();
                    // Both flags are set on the message object received at load time, which is
                    // then sent back to the subscribers.
                    _eigeneMaskeAktualisierung.eigeneMaskeSpeichern = true;
                    _eigeneMaskeAktualisierung.wurdeMaskeBearbeitet = true;
                    obj.Publish(_eigeneMaskeAktualisierung);

                    schliesseModul();
                }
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
            // Only a Yes answer publishes. Saving is turned off, but the mask is still flagged as
            // edited.
            if (MeldungFrage.frageAbbruchDateneingabe().Equals(MessageBoxResult.Yes))
            {
                var obj = PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EigeneMaskeAktualisierung>>();
                _eigeneMaskeAktualisierung.eigeneMaskeSpeichern = false;
                _eigeneMaskeAktualisierung.wurdeMaskeBearbeitet = true;
                obj.Publish(_eigeneMaskeAktualisierung);
                schliesseModul();
            }
        }
    }
}
