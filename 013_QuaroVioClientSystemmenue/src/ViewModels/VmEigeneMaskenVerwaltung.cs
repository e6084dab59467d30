/*
 * Manages the list of custom masks (EigeneMaske): it loads them into listeEigeneMasken, shows a
 * hint when the list is empty, and offers commands to create, edit and delete the selected mask.
 * Creating and editing both go through rufeEigeneMaskeBearbeitenAuf. It subscribes
 * aktualisiereEigeneMaske to the EigeneMaskeAktualisierung event, then opens a separate editing
 * module with the mask, the mode and the existing table names. When that module publishes its
 * result, aktualisiereEigeneMaske unsubscribes itself and either saves the mask or hands back the
 * new IDs, and in edit mode unlocks it. Deleting asks for confirmation and reloads the list only
 * if the delete was not blocked.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using QuaroVio.Mediator.Kommandos;
using System;
using System.Windows;
using Prism.Events;

namespace QuaroVio.Client.Systemmenue.ViewModels
{
    public class VmEigeneMaskenVerwaltung : VmDatenverwaltungBasis
    {
        private EigeneMaskenListe _listeEigeneMasken;
        private Visibility _eigeneMaskenVorhanden;
        private EigeneMaske _datensatzAktuell;

        #region Kommandos

        private RelayCommand _kommandoDatensatzAnlegen;
        private RelayCommand _kommandoDatensatzBearbeiten;
        private RelayCommand _kommandoDatensatzLoeschen;
        private RelayCommand _kommandoEigeneMaskeExportieren;
        private RelayCommand _kommandoEigeneMaskeImportieren;

        #endregion Kommandos

        public EigeneMaskenListe listeEigeneMasken
        {
            get => _listeEigeneMasken;

            set
            {
                _listeEigeneMasken = value;
                HinweisEigenschaftGeaendert(nameof(listeEigeneMasken));
                // Replacing the list always recomputes the hint's visibility, so ladeViewModelNeu
                // updates both at once.
                setzeSichtbarkeitHinweistextEigeneMaskenVorhanden();
            }
        }

        public Visibility eigeneMaskenVorhanden
        {
            get => _eigeneMaskenVorhanden;

            set
            {
                _eigeneMaskenVorhanden = value;
                HinweisEigenschaftGeaendert(nameof(eigeneMaskenVorhanden));
            }
        }

        /// <summary>
        /// The row selected in the view; it enables the edit, delete and export commands.
        /// </summary>
        public EigeneMaske DatensatzAktuell
        {
            get => _datensatzAktuell;

            set 
            {
                _datensatzAktuell = value;
                HinweisEigenschaftGeaendert(nameof(DatensatzAktuell));
            }
        }

        /// <summary>
        /// Each command getter builds its RelayCommand on first access and returns that same
        /// instance afterwards.
        /// </summary>
        public RelayCommand KommandoDatensatzAnlegen
        {
            get
            {
                if (_kommandoDatensatzAnlegen == null)
                {
                    _kommandoDatensatzAnlegen = new RelayCommand(() => this.DatensatzAnlegen());
                }
                return _kommandoDatensatzAnlegen;
            }
        }

        public RelayCommand KommandoDatensatzBearbeiten
        {
            get
            {
                if (_kommandoDatensatzBearbeiten == null)
                {
                    // IstDatensatzAusgewaehlt is the can-execute check, so editing is disabled
                    // while DatensatzAktuell is null.
                    _kommandoDatensatzBearbeiten = new RelayCommand(() => this.DatensatzBearbeiten(), () => IstDatensatzAusgewaehlt());
                }
                return _kommandoDatensatzBearbeiten;
            }
        }

        public RelayCommand KommandoDatensatzLoeschen
        {
            get
            {
                if (_kommandoDatensatzLoeschen == null)
                {
                    _kommandoDatensatzLoeschen = new RelayCommand(() => this.DatensatzLoeschen(), () => IstDatensatzAusgewaehlt());
                }
                return _kommandoDatensatzLoeschen;
            }
        }

        public RelayCommand kommandoEigeneMaskeExportieren
        {
            get
            {
                if (_kommandoEigeneMaskeExportieren == null)
                {
                    _kommandoEigeneMaskeExportieren = new RelayCommand(() => this.exportiereEigeneMaske(), () => IstDatensatzAusgewaehlt());
                }
                return _kommandoEigeneMaskeExportieren;
            }
        }

        public RelayCommand kommandoEigeneMaskeImportieren
        {
            get
            {
                if (_kommandoEigeneMaskeImportieren == null)
                {
                    _kommandoEigeneMaskeImportieren = new RelayCommand(() => this.importiereEigeneMaske());
                }
                return _kommandoEigeneMaskeImportieren;
            }
        }

        public VmEigeneMaskenVerwaltung()
        {

            // Registers the inherited merkeVorherigesViewModel handler for view-model events
            // before anything else runs.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);

            // Menu and work-area identifiers of this module, stored in inherited fields.
            eigenesMenue = "MnEigeneMaskenVerwaltung";
            eigenerArbeitsbereich = "FrmEigeneMaskenVerwaltung";

            // Fills the list, and through its setter the hint visibility, as soon as the view
            // model exists.
            ladeViewModelNeu();
        }

        private void DatensatzAnlegen()
        {
            try
            {
                // Both a mask ID and a tab ID are reserved up front; if the edit is cancelled,
                // aktualisiereEigeneMaske returns them.
                int idMaske = EigeneMaske.holeNeueIDEigeneMaske();
                int idMaskeReiter = EigeneMaskeReiter.holeNeueIDReiterEigeneMaske();

                // -1 means no mask ID could be obtained: an error message is shown and no editor
                // opens.
                if (idMaske == -1)
                {
                    BenachrichtigungFehler.meldungZeichenkette(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerNeuAnlegenFeminin", SprachDateien.ladeZeichenKetten("wbEigeneMaskeGenitiv")));
                    return;
                }

                rufeEigeneMaskeBearbeitenAuf(EigeneMaske.erzeugeEigeneMaske(idMaske, idMaskeReiter), AuflistungenEingabemasken.modusBearbeitung.neu);

            }
            catch (Exception fehler)
            {
                Fehlermeldungen.meldungNormal(fehler);
            }
        }

        private bool IstDatensatzAusgewaehlt()
        {
            return DatensatzAktuell != null;
        }

        private void DatensatzBearbeiten()
        {
            // Loads a fresh copy by the selected ID instead of using the list entry; istGesperrt
            // reports whether the record is locked.
            EigeneMaske rueckgabe = EigeneMaske.ladeEigeneMaske(DatensatzAktuell.idMaske, out bool istGesperrt);
            
            // When locked, only the lock window for the selected record is shown and the editor is
            // not opened.
            if(istGesperrt)
            {
                AufrufDatensatzGesperrt.rufeFensterDatensatzsperreAuf(DatensatzAktuell);
                return;
            }

            rufeEigeneMaskeBearbeitenAuf(rueckgabe, AuflistungenEingabemasken.modusBearbeitung.bearbeiten);

        }

        private void DatensatzLoeschen()
        {
            try
            {
                // The default button is No, and any answer other than Yes cancels the delete.
                MessageBoxResult result = MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEigeneMaskeLoeschen", DatensatzAktuell.beschriftungMaske), MessageBoxButton.YesNo, MessageBoxResult.No);

                if (!result.Equals(MessageBoxResult.Yes))
                    return;

                EigeneMaske.loescheEigeneMaske(DatensatzAktuell, out bool istGesperrt);

                // A locked record is not deleted; the lock window appears and the list stays as it
                // is.
                if (istGesperrt)
                {
                    AufrufDatensatzGesperrt.rufeFensterDatensatzsperreAuf(DatensatzAktuell);
                    return;
                }

                // Reloads after a successful delete so the removed mask disappears and the
                // empty-list hint is updated.
                ladeViewModelNeu();
            }
            catch (Exception fehler)
            {
                Fehlermeldungen.meldungNormal(fehler);
            }
        }

        private void exportiereEigeneMaske()
        {
            MessageBox.Show("Eigene Maske exportieren");
        }

        private void importiereEigeneMaske()
        {
            MessageBox.Show("Eigene Maske importieren");
        }

        private void rufeEigeneMaskeBearbeitenAuf(EigeneMaske eigeneMaske, AuflistungenEingabemasken.modusBearbeitung modusAufruf)
        {
            // Unsubscribing first ensures the handler is registered at most once, even if the
            // editor is opened repeatedly.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EigeneMaskeAktualisierung>>().Unsubscribe(aktualisiereEigeneMaske);
            // Runs on the publishing thread and keeps a strong reference to the handler. The
            // filter passes only events whose wurdeMaskeBearbeitet is true, so other publications
            // of this event type are ignored.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EigeneMaskeAktualisierung>>().Subscribe(aktualisiereEigeneMaske, Prism.Events.ThreadOption.PublisherThread, true, x => x.wurdeMaskeBearbeitet);
            // Opens the editing module by its module, form and menu identifiers. The payload
            // carries the mask, the mode and the table names already used by the loaded masks.
            RufeAnderesModulAufGenerisch(new CmdZeigeModulEingabeWeitere("MdlEigeneMaskeBearbeiten", "FrmEigeneMaskeBearbeiten", "MnEigeneMaskeBearbeiten"), new EigeneMaskeAktualisierung(eigeneMaske, modusAufruf, listeEigeneMasken.holeListeBestehendeTabellennamen()));
        }

        private void aktualisiereEigeneMaske(EigeneMaskeAktualisierung obj)
        {
            // The handler removes itself on its first delivery, so one editor session is handled
            // exactly once.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EigeneMaskeAktualisierung>>().Unsubscribe(aktualisiereEigeneMaske);

            switch (obj.artAufruf)
            {
                case AuflistungenEingabemasken.modusBearbeitung.neu:

                    // A new mask that was not saved returns its reserved mask ID and resets its
                    // tab IDs. If saved, it is written as is.
                    if (!obj.eigeneMaskeSpeichern)
                    {
                        EigeneMaske.setzeNeueIDZurueckEigeneMaske(obj.Datensatz.idMaske);
                        obj.Datensatz.setzeIdReiterZurueck();
                    }
                    else
                    {
                        EigeneMaske.speichereEigeneMaske(obj.Datensatz);
                    }
                    break;

                case AuflistungenEingabemasken.modusBearbeitung.bearbeiten:

                    // In edit mode the mask is saved only on request, but entsperreEigeneMaske
                    // runs in both cases.
                    if (obj.eigeneMaskeSpeichern)
                    {
                        EigeneMaske.speichereEigeneMaske(obj.Datensatz);
                    }
                    obj.Datensatz.entsperreEigeneMaske();
                    break;
            }
        }

        private void setzeSichtbarkeitHinweistextEigeneMaskenVorhanden()
        {
            // Example: Count 0 makes the hint Visible; Count 3 makes it Collapsed.
            eigeneMaskenVorhanden = listeEigeneMasken.Count <= 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        protected override void eingabeAbbrechen()
        {
            // Cancelling the input closes the whole module.
            schliesseModul();
        }

        public override void ladeViewModelNeu()
        {
            // Assigning through the property raises the change notification and refreshes the
            // hint.
            listeEigeneMasken = EigeneMaske.ladeEigeneMasken(false, false);
        }
    }
}
