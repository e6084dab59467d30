/*
 * Drives the output screen. It waits for a print selection published on the Prism event
 * aggregator, then builds the reports either as a Word mail merge shown in a hosted Word window or
 * as an internal FixedDocument shown in a viewer. Print, PDF and Word commands then work on the
 * collected BerichtDatei list. Without preview it prints to the default printer and closes at
 * once. The selection object must arrive before any command or cleanup runs, since every later
 * step dereferences it. Closing unsubscribes the events, removes the regions and returns to the
 * previous module or the main window.
 */
using Prism.Events;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAusgaben;
using QuaroVio.Allgemein.BasisKlassen.Ausnahmen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.Funktionen.Word;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Ausgaben.Strukturen;
using QuaroVio.Client.Berichte;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;

using PrintDialog = System.Windows.Controls.PrintDialog;
using WebBrowser = System.Windows.Controls.WebBrowser;
using System.Printing;
using System.Windows.Forms;

namespace QuaroVio.Client.Ausgaben.ViewModels
{
    public class VmAusgaben : VmAusgabenBasis
    {
        /// <summary>
        /// Set only in beiDruckAuswahl; every command, print path and cleanup reads it, so they all
        /// require a published selection first.
        /// </summary>
        private DruckAuswahlBasis _druckAuswahl;
        /// <summary>
        /// Holds one entry per generated output file and is only ever appended to, so printing and
        /// saving iterate exactly what the last build added.
        /// </summary>
        private List<BerichtDatei> _berichte;
        /// <summary>
        /// Loaded once in the constructor; supplies the export paths and the automatic and manual
        /// PDF options.
        /// </summary>
        private Diction _systemEinstellungen;
        /// <summary>
        /// Starts true so the commands are enabled before any browser navigation. After navigation
        /// it reflects whether setzeWordDatei accepted the browser document, and it also decides
        /// whether Word is closed on cleanup.
        /// </summary>
        private bool _wordDokumentErfolgreichGesetzt;
        private WebBrowser _webBrowser;

        #region BindValues

        /// <summary>
        /// Visible means preview; Collapsed means both build paths print to the default printer and
        /// close the module without user interaction.
        /// </summary>
        private Visibility _formSichtbar;
        public Visibility formSichtbar
        {
            get { return _formSichtbar; }
            set 
            {
                _formSichtbar = value;
                HinweisEigenschaftGeaendert(nameof(formSichtbar));
            }
        }

        private string _pfadWordDatei;
        public string pfadWordDatei
        {
            get { return _pfadWordDatei; }
            set
            {
                _pfadWordDatei = value;
                HinweisEigenschaftGeaendert(nameof(pfadWordDatei));
            }
        }

        /// <summary>
        /// Bound to the document viewer; the internal print path only prints when this document has
        /// at least one page.
        /// </summary>
        private FixedDocument _anzeige;
        public FixedDocument anzeige
        {
            get { return _anzeige; }
            set
            {
                _anzeige = value;
                HinweisEigenschaftGeaendert(nameof(anzeige));
            }
        }

        /// <summary>
        /// Wraps the window reference returned by the Word mail merge so the view can host the Word
        /// window.
        /// </summary>
        private HWindHostErweiterung _wordReferenz;
        public HWindHostErweiterung wordReferenz
        {
            get { return _wordReferenz; }
            set
            {
                _wordReferenz = value;
                HinweisEigenschaftGeaendert(nameof(wordReferenz));
            }
        }

        private Visibility _dokumentBetrachterSichtbar;
        public Visibility dokumentBetrachterSichtbar
        {
            get { return _dokumentBetrachterSichtbar; }
            set
            {
                _dokumentBetrachterSichtbar = value;
                HinweisEigenschaftGeaendert(nameof(dokumentBetrachterSichtbar));
            }
        }

        private Visibility _webBrowserSichtbar;
        public Visibility webBrowserSichtbar
        {
            get { return _webBrowserSichtbar; }
            set
            {
                _webBrowserSichtbar = value;
                HinweisEigenschaftGeaendert(nameof(webBrowserSichtbar));
            }
        }

        private Visibility _buttonWordDateiSpeichernSichtbar;
        public Visibility buttonWordDateiSpeichernSichtbar
        {
            get { return _buttonWordDateiSpeichernSichtbar; }
            set
            {
                _buttonWordDateiSpeichernSichtbar = value;
                HinweisEigenschaftGeaendert(nameof(buttonWordDateiSpeichernSichtbar));
            }
        }

        #endregion

        #region Kommandos

        private RelayCommand _druckenKommando;
        public RelayCommand druckenKommando
        {
            get
            {
                if (_druckenKommando == null)
                {
                    // The CanExecute delegate ties printing to whether the Word document was set
                    // successfully; the parameterless drucken reads the printer choice from the
                    // command parameter.
                    _druckenKommando = new RelayCommand(drucken, darfGedrucktWerden);
                }
                return _druckenKommando;
            }
        }

        private RelayCommand _speicherePDFKommando;
        public RelayCommand speicherePDFKommando
        {
            get
            {
                if (_speicherePDFKommando == null)
                {
                    _speicherePDFKommando = new RelayCommand(speicherePDFAufrufen, darfPDFGespeichertWerden);
                }
                return _speicherePDFKommando;
            }
        }

        private RelayCommand<WebBrowser> _webBrowserNavigiertKommando;
        public RelayCommand<WebBrowser> webBrowserNavigiertKommando
        {
            get 
            {
                if(_webBrowserNavigiertKommando == null)
                {
                    // Invoked by the view with the browser that finished navigating, which hands
                    // its document to the selection.
                    _webBrowserNavigiertKommando = new RelayCommand<WebBrowser>((browser)=> { webBrowserNavigiert(browser); });
                }
                return _webBrowserNavigiertKommando;
            }
        }

        private RelayCommand _wordDateiSpeichernKommando;
        public RelayCommand wordDateiSpeichernKommando
        {
            get 
            {
                if(_wordDateiSpeichernKommando == null)
                {
                    // Like the print and PDF commands, this one is gated by the same Word-document
                    // flag.
                    _wordDateiSpeichernKommando = new RelayCommand(speichereWordDatei, darfWordGespeichertWerden);
                }
                return _wordDateiSpeichernKommando;
            }
        }

        #endregion

        public VmAusgaben()
        {
            _berichte = new List<BerichtDatei>();
            // The false argument is passed through unchanged; the settings are read once here and
            // not reloaded for later selections.
            _systemEinstellungen = Diction.ladeDaten(false);
            _wordDokumentErfolgreichGesetzt = true;
            // Both subscriptions stay active until schliesseModul removes them, so a selection
            // published at any time rebuilds the reports on this instance.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<DruckAuswahlBasis>>().Subscribe(beiDruckAuswahl);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
        }

        private void webBrowserNavigiert(WebBrowser browser)
        {
            // The returned flag gates all three commands and the Word shutdown in
            // aufraeumarbeiten.
            _wordDokumentErfolgreichGesetzt = _druckAuswahl.setzeWordDatei(browser.Document);
            _webBrowser = browser;
        }

        #region KommandoRueckgabewerte
        /// <summary>
        /// All three CanExecute checks return the same flag, so printing, PDF saving and Word
        /// saving are enabled or disabled together.
        /// </summary>
        protected bool darfGedrucktWerden()
        {
            return _wordDokumentErfolgreichGesetzt;
        }

        protected bool darfPDFGespeichertWerden()
        {
            return _wordDokumentErfolgreichGesetzt;
        }

        protected bool darfWordGespeichertWerden()
        {
            return _wordDokumentErfolgreichGesetzt;
        }
        #endregion

        #region UnterDruckUndBerichtendeklaration

        /// <summary>
        /// Entry point for each published selection: store it, set preview visibility from its
        /// vorschau flag, then build, in that order, because the build reads formSichtbar.
        /// </summary>
        private void beiDruckAuswahl(DruckAuswahlBasis obj)
        {
            _druckAuswahl = obj;
            regeleSichtbarkeit(_druckAuswahl.vorschau);
            erstelleBericht();
        }

        private void regeleSichtbarkeit(bool vorschau)
        {
            if (vorschau)
            {
                formSichtbar = Visibility.Visible;
            }
            else
            {
                formSichtbar = Visibility.Collapsed;
            }
        }

        private void erstelleBericht()
        {
            // Settings are loaded before the patient check and before any data is read, since the
            // later steps use them.
            _druckAuswahl.ladeEinstellungen();

            // When the patient count check fails, the module is closed through eingabeAbbrechen
            // and nothing is built.
            if (!_druckAuswahl.pruefePatientenzahl())
            {
                eingabeAbbrechen();
                return;
            }

            // Exactly one of the Word browser and the document viewer is shown, and the Word-save
            // button appears only with the browser.
            if (_druckAuswahl.ausgabeUeberWord)
            {
                erstelleBerichtWord();

                webBrowserSichtbar = Visibility.Visible;
                buttonWordDateiSpeichernSichtbar = Visibility.Visible;
                dokumentBetrachterSichtbar = Visibility.Collapsed;
            }
            else
            {
                erstelleBerichtIntern();

                webBrowserSichtbar = Visibility.Collapsed;
                buttonWordDateiSpeichernSichtbar = Visibility.Collapsed;
                dokumentBetrachterSichtbar = Visibility.Visible;
            }
        }

        /// <summary>
        /// Creates one CSV record and one BerichtDatei per patient, appointment and copy. For
        /// example, 2 patients with 3 appointments and 2 copies each gives 2 × 3 × 2 = 12 records
        /// and 12 entries. These are merged into a single Word document afterwards.
        /// </summary>
        private void erstelleBerichtWord()
        {
            int indexPatient;
            int indexTermin;
            int brief;
            string filePath;

            // The template and the CSV headings have to be in place before the loops write the
            // records.
            _druckAuswahl.ladeWordVorlage();
            _druckAuswahl.setzeUeberschriftenCSV();

            for (indexPatient = 0; indexPatient < _druckAuswahl.patienten.Count; indexPatient++)
            {
                // Loads the patient's data before anzahlTermine is read for that patient.
                _druckAuswahl.ladeDaten(indexPatient);

                for (indexTermin = 0; indexTermin < _druckAuswahl.anzahlTermine; indexTermin++)
                {
                    _druckAuswahl.ladeVm(indexPatient, indexTermin);

                    for (brief = 0; brief < _druckAuswahl.holeAnzahlAusdruck(); brief++)
                    {
                        _druckAuswahl.erstelleCSV(indexPatient, indexTermin);

                        filePath = _druckAuswahl.holeDateiName(indexPatient, indexTermin);
                        _berichte.Add(new BerichtDatei(filePath));
                    }
                }
            }

            // The printed letters are recorded before the merge produces the Word file whose path
            // is opened below.
            _druckAuswahl.speichereGedruckteBriefe();
            string pfadWord = _druckAuswahl.erstelleWordSerienbrief();

            // Without preview, Word is opened hidden, printed on the default printer, and the
            // module closes; with preview, Word is opened visible for the user.
            if (formSichtbar == Visibility.Collapsed)
            {
                oeffneWord(pfadWord, false);
                drucken(artDruckerAuswahl.standardDrucker);
                schliesseModul();
            }
            else
            {
                oeffneWord(pfadWord, true);
            }
        }

        private void oeffneWord(string pfadWord, bool SichtbarkeitWord)
        {
            // Stored on the selection so printing, PDF export, Word saving and schliesseWord all
            // reach the same Word instance.
            _druckAuswahl.wordArztbrief = new WordSerienbrief(pfadWord, SichtbarkeitWord);
            wordReferenz = new HWindHostErweiterung(_druckAuswahl.wordArztbrief.ladeWordFensterReferenz());
        }

        /// <summary>
        /// When the output is patient-based, every patient and appointment is processed, and an
        /// appointment gets pages only if its report list has a non-empty first name. Otherwise
        /// only the first patient is used, with all of its appointments and one copy each. Pages
        /// either go into the document per appointment or are gathered and added per patient when
        /// appointments are combined.
        /// </summary>
        private void erstelleBerichtIntern()
        {
            int indexPatient;
            int indexTermin;
            int indexSelektierterPatient;

            _druckAuswahl.dokument = new FixedDocument();
            if (_druckAuswahl.patientenbezogen)
            {
                for (indexPatient = 0; indexPatient < _druckAuswahl.patienten.Count; indexPatient++)
                {
                    _druckAuswahl.ladeDaten(indexPatient);

                    for (indexTermin = 0; indexTermin < _druckAuswahl.anzahlTermine; indexTermin++)
                    {
                        List<string> berichteDk = _druckAuswahl.ladeBerichte(indexPatient, indexTermin);
                        if (berichteDk != null && berichteDk.Count > 0 && !string.IsNullOrEmpty(berichteDk[0]))
                        {
                            // The first copy uses the pages loaded here; later copies get freshly
                            // loaded pages.
                            _druckAuswahl.seiten = ladeSeiten(indexPatient, indexTermin);

                            List<PageContent> listeSeitenInhalt = new List<PageContent>();
                            int anzahlAusdruck = _druckAuswahl.holeAnzahlAusdruck();
                            // A FixedPage can belong to only one PageContent, so each further copy
                            // needs new page objects. With 3 copies, ladeSeiten runs once before
                            // the loop and twice inside it.
                            for (int kopie = 1; kopie <= anzahlAusdruck; kopie++)
                            {
                                if (!fuegeSeiteInternHinzu(listeSeitenInhalt, indexPatient, indexTermin))
                                {
                                    // Returning stops the whole build; the module has already been
                                    // closed through eingabeAbbrechen inside
                                    // fuegeSeiteInternHinzu.
                                    return;
                                }
                                if(kopie < anzahlAusdruck)
                                {
                                    _druckAuswahl.seiten = ladeSeiten(indexPatient, indexTermin);
                                }
                            }
                            fuegeBerichtZusammengefasstHinzu(listeSeitenInhalt, indexPatient);
                        }
                    }
                }
            }
            else
            {
                // Without the patient-based option only index 0 of the patient list is read.
                indexSelektierterPatient = 0;
                _druckAuswahl.ladeDaten(indexSelektierterPatient);

                List<PageContent> listeSeitenInhalt = new List<PageContent>();
                for (indexTermin = 0; indexTermin < _druckAuswahl.anzahlTermine; indexTermin++)
                {
                    _druckAuswahl.seiten = ladeSeiten(indexSelektierterPatient, indexTermin);
                    if (!fuegeSeiteInternHinzu(listeSeitenInhalt, indexSelektierterPatient, indexTermin))
                    {
                        return;
                    }
                }
                fuegeBerichtZusammengefasstHinzu(listeSeitenInhalt, indexSelektierterPatient);
            }

            // Bound to the viewer only after all pages have been added, so the viewer receives the
            // finished document.
            _druckAuswahl.speichereGedruckteBriefe();
            anzeige = _druckAuswahl.dokument;

            // Direct output without preview: print on the default printer and close the module.
            if (formSichtbar == Visibility.Collapsed)
            {
                drucken(artDruckerAuswahl.standardDrucker);
                schliesseModul();
            }
        }

        /// <summary>
        /// Builds one FixedPage per report name for the patient and appointment. A null list gives
        /// an empty result, and an empty name adds a null entry because ladeSeite returns null for
        /// it.
        /// </summary>
        private List<FixedPage> ladeSeiten(int indexPatient, int indexTermin)
        {
            List<FixedPage> seiten = new List<FixedPage>();
            List<string> berichte = _druckAuswahl.ladeBerichte(indexPatient, indexTermin);
            if (berichte != null)
            {
                foreach (string bericht in berichte)
                {
                    FixedPage seite = ladeSeite(indexPatient, indexTermin, bericht);
                    seiten.Add(seite);
                }
            }

            return seiten;
        }

        private FixedPage ladeSeite(int indexPatient, int indexTermin, string bericht)
        {
            FixedPage seite = null;
            if (!string.IsNullOrEmpty(bericht))
            {
                // Each page is built from the report name and bound to the view model for this
                // patient and appointment, with its size taken from the selection.
                seite = Bericht.holeBericht(bericht);
                seite.DataContext = _druckAuswahl.ladeVm(indexPatient, indexTermin);
                seite.Width = _druckAuswahl.holeBreite();
                seite.Height = _druckAuswahl.holeHoehe();
            }
            return seite;
        }

        /// <summary>
        /// Adds one appointment's pages and returns false only when the selection's own page layout
        /// yields null, after closing the module. Otherwise each FixedPage is wrapped in a
        /// PageContent and added both to the shared list and to a per-appointment list.
        /// </summary>
        private bool fuegeSeiteInternHinzu(List<PageContent> listeSeitenInhalt, int indexPatient, int indexTermin)
        {
            if (_druckAuswahl.eigenerSeitenAufbau)
            {
                listeSeitenInhalt = _druckAuswahl.baueSeitenauf();
                if (listeSeitenInhalt == null)
                {
                    eingabeAbbrechen();
                    return false;
                }
                // With its own page layout, the selection builds the pages, and one BerichtDatei
                // is recorded per appointment.
                _berichte.Add(new BerichtDatei(listeSeitenInhalt, _druckAuswahl.holeDateiName(indexPatient, indexTermin)));
            }
            else
            {
                List<PageContent> seitenDieserDatei = new List<PageContent>();
                foreach (FixedPage seite in _druckAuswahl.seiten)
                {
                    PageContent pageContent = new PageContent();
                    ((System.Windows.Markup.IAddChild)pageContent).AddChild(seite);
                    listeSeitenInhalt.Add(pageContent);
                    seitenDieserDatei.Add(pageContent);
                    // When appointments are combined, pages are held back here and added once per
                    // patient by fuegeBerichtZusammengefasstHinzu.
                    if (!_druckAuswahl.termineZusammengefasst)
                    {
                        _druckAuswahl.dokument.Pages.Add(pageContent);
                    }
                }
                // Without combining, each appointment becomes its own file named for that patient
                // and appointment.
                if (!_druckAuswahl.termineZusammengefasst)
                {
                    _berichte.Add(new BerichtDatei(seitenDieserDatei, _druckAuswahl.holeDateiName(indexPatient, indexTermin)));
                }
            }

            return true;
        }

        /// <summary>
        /// Applies only when appointments are combined and pages exist: all gathered pages go into
        /// the document as one file, named for the patient's appointment index 0. An empty list
        /// adds neither pages nor a file.
        /// </summary>
        private void fuegeBerichtZusammengefasstHinzu(List<PageContent> listeSeitenInhalt, int indexPatient)
        {
            if (_druckAuswahl.termineZusammengefasst && listeSeitenInhalt.Count > 0)
            {
                foreach (PageContent page in listeSeitenInhalt)
                {
                    _druckAuswahl.dokument.Pages.Add(page);
                }
                _berichte.Add(new BerichtDatei(listeSeitenInhalt, _druckAuswahl.holeDateiName(indexPatient, 0)));
            }
        }
        #endregion

        #region Drucken

        private void drucken()
        {
            // Enum.Parse throws when the command parameter text is not an artDruckerAuswahl member
            // name.
            artDruckerAuswahl druckerauswahl = (artDruckerAuswahl)Enum.Parse(typeof(artDruckerAuswahl), druckenKommando.uebergabeParameter.ToString());
            drucken(druckerauswahl);
        }

        /// <summary>
        /// Word output is printed by the Word mail merge. Internal output prints every
        /// BerichtDatei, either on the selection's printer or through a dialog. An empty document
        /// returns before the automatic PDF step.
        /// </summary>
        private void drucken(artDruckerAuswahl artDruckerAuswahl)
        {
            if (_druckAuswahl.ausgabeUeberWord)
            {
                _druckAuswahl.wordArztbrief.dokumentDrucken(artDruckerAuswahl);
            }
            else
            {
                if (anzeige.Pages.Count > 0)
                {
                    switch (artDruckerAuswahl)
                    {
                        case artDruckerAuswahl.standardDrucker:
                            try
                            {
                                // The printer and orientation come from the selection; a
                                // DruckerAuswahlAusnahme is shown to the user and ends the method
                                // without the PDF step.
                                PrintQueue drucker = _druckAuswahl.holeDrucker();
                                PrintTicket printTicket = drucker.DefaultPrintTicket;
                                printTicket.PageOrientation = _druckAuswahl.holeAusrichtung();
                                druckeUeberDruckDialog(drucker, printTicket);
                            }
                            catch (DruckerAuswahlAusnahme excep)
                            {
                                MeldungFehler.meldung(excep.meldung, excep.Ueberschrift);
                                return;
                            }
                            break;
                        case artDruckerAuswahl.mitAuswahl:
                            // The dialog only offers printing all pages, because the output is
                            // printed as whole report files.
                            PrintDialog printDialog = new PrintDialog()
                            {
                                PageRangeSelection = System.Windows.Controls.PageRangeSelection.AllPages,
                                UserPageRangeEnabled = false,
                                CurrentPageEnabled = false,
                                SelectedPagesEnabled = false
                            };
                            // The ticket is taken from the queue's default and is set to collated
                            // with the selection's orientation before the dialog is shown, so the
                            // user starts from these values.
                            printDialog.PrintTicket = printDialog.PrintQueue.DefaultPrintTicket;
                            printDialog.PrintTicket.Collation = System.Printing.Collation.Collated;
                            printDialog.PrintTicket.PageOrientation = _druckAuswahl.holeAusrichtung();

                            if (printDialog.ShowDialog() == true)
                            {
                                druckeUeberDruckDialog(printDialog.PrintQueue, printDialog.PrintTicket);
                            }
                            break;
                    }
                }
                else
                {
                    return;
                }
            }
            // Runs after a print path that did not return early, and saves the reports as PDF when
            // the settings ask for it.
            berichtBeiDruckAlsPDFSpeichern();
        }

        private void berichtBeiDruckAlsPDFSpeichern()
        {
            // Nothing is saved unless automatic PDF saving is enabled and an export path is
            // configured.
            if (_systemEinstellungen.dokumentDruckSpeichernPDF)
            {
                if (!_systemEinstellungen.pfadExportDokumente.Equals(""))
                {
                    string pfad = _systemEinstellungen.pfadExportDokumente;
                    // When the configured folder is missing, the user is asked whether to pick
                    // another. Answering no or cancelling the folder dialog skips saving, and the
                    // configured folder is not created.
                    if (!Directory.Exists(pfad))
                    {
                        MessageBoxResult verzeichnisSpeichernNeuAnlegen = MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenkette(SprachDateien.ladeZeichenKetten("wbMeldungPfadSpeichernBerichteNichtDa"), pfad), MessageBoxButton.YesNo, MessageBoxResult.Yes);
                        if (verzeichnisSpeichernNeuAnlegen == MessageBoxResult.Yes)
                        {
                            FolderBrowserDialog ordnerAuswahl = new FolderBrowserDialog
                            {
                                ShowNewFolderButton = true
                            };
                            if (ordnerAuswahl.ShowDialog() == DialogResult.OK)
                            {
                                pfad = ordnerAuswahl.SelectedPath;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    if (_druckAuswahl.ausgabeUeberWord)
                    {
                        // Word output passes all file names and the export kind to the Word mail
                        // merge; internal output writes one PDF per BerichtDatei.
                        _druckAuswahl.wordArztbrief.dokumentAlsPdfSpeichern(pfad, _berichte.Select(x => x.dateiName).ToList(), _systemEinstellungen.ArtDokumentenExportArztbrief);
                    }
                    else
                    {
                        speicherePDF(pfad);
                    }
                }
            }
        }

        private void druckeUeberDruckDialog(PrintQueue druckerwarteschlange, PrintTicket printTicket)
        {
            try
            {
                PrintDialog printDialog = new PrintDialog()
                {
                    PrintQueue = druckerwarteschlange,
                    PrintTicket = printTicket
                };
                // Every collected file is printed through the same queue and ticket, using the
                // selection's output setting.
                foreach (BerichtDatei datei in _berichte)
                {
                    datei.berichtDrucken(printDialog, _druckAuswahl.druckausgabe);
                }
            }
            catch (DruckerAuswahlAusnahme excep)
            {
                throw excep;
            }
        }
        #endregion

        #region Saveing

        /// <summary>
        /// Uses the manual export path directly only when saving without asking is enabled and that
        /// folder exists; otherwise a folder dialog preset to that path is shown first.
        /// </summary>
        private void speicherePDFAufrufen()
        {
            string pfad = _systemEinstellungen.pfadExportAusgabenManuell;
            if (!_systemEinstellungen.ExportPDFManuellOhneNachfrage || !Directory.Exists(pfad))
            {
                FolderBrowserDialog ordnerAuswahl = erstelleVerzeichnisAuswahlDialog();
                if (ordnerAuswahl.ShowDialog() == DialogResult.OK)
                {
                    pfad = ordnerAuswahl.SelectedPath;
                }
            }

            if (_druckAuswahl.ausgabeUeberWord)
            {
                _druckAuswahl.wordArztbrief.dokumentAlsPdfSpeichern(pfad, _berichte.Select(x => x.dateiName).ToList(), _systemEinstellungen.ArtDokumentenExportArztbrief);
            }
            else
            {
                speicherePDF(pfad);
            }
        }

        /// <summary>
        /// Only Word output can be saved as a Word file; the chosen folder and every collected file
        /// name are handed to the Word mail merge.
        /// </summary>
        private void speichereWordDatei()
        {
            if (_druckAuswahl.ausgabeUeberWord)
            {
                FolderBrowserDialog ordnerAuswahl = erstelleVerzeichnisAuswahlDialog();
                if (ordnerAuswahl.ShowDialog() == DialogResult.OK)
                {
                    _druckAuswahl.wordArztbrief.wordDateiSpeichern(ordnerAuswahl.SelectedPath, _berichte.Select(x => x.dateiName).ToList(), _systemEinstellungen.ArtDokumentenExportArztbrief);
                }
            }
        }

        /// <summary>
        /// The dialog starts at the manual export path, is rooted at My Computer and allows
        /// creating new folders.
        /// </summary>
        private FolderBrowserDialog erstelleVerzeichnisAuswahlDialog()
        {
            FolderBrowserDialog ordnerAuswahl = new FolderBrowserDialog
            {
                SelectedPath = _systemEinstellungen.pfadExportAusgabenManuell,
                RootFolder = Environment.SpecialFolder.MyComputer,
                ShowNewFolderButton = true
            };
            return ordnerAuswahl;
        }

        /// <summary>
        /// Saves each collected file as RTF; any exception is reported and stops the remaining
        /// files.
        /// </summary>
        private void speichereRTFAusfrufen()
        {
            try
            {
                foreach (BerichtDatei datei in _berichte)
                {
                    datei.alsRTFSpeichern();
                }
            }
            catch (Exception excep)
            {
                Fehlermeldungen.meldungNormal(excep);
            }
        }

        /// <summary>
        /// Pairs each BerichtDatei with the name at the same index. When one file per recipient is
        /// configured, the names are first made unique, so that list must keep the count and order
        /// of _berichte.
        /// </summary>
        private void speicherePDF(string pfad)
        {
            List<string> berichtNamen = _berichte.Select(x => x.dateiName).ToList();
            List<string> dateiName = new List<string>();

            if (QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen.EinstellungArztbriefExportDokumente.SollEineDateiProEmpfaengerGespeichertWerden(_systemEinstellungen.ArtDokumentenExportArztbrief))
            {
                dateiName.AddRange(berichtNamen.ErstelleEindeutigeZeichenketten().ToList());
            }
            else
            {
                dateiName.AddRange(berichtNamen);
            }

            for(int index = 0; index < berichtNamen.Count; index++)
            {
                BerichtDatei datei = _berichte[index];
                string path = dateiName[index];

                datei.alsPDFSpeichern(pfad, path);
            }
        }
        #endregion
        #region Kommandofunktionen

        protected override void eingabeAbbrechen()
        {
            schliesseModul();
        }

        /// <summary>
        /// Cleanup runs first because it still uses the selection and Word. The event subscriptions
        /// and both output regions are removed before control returns to another module.
        /// </summary>
        protected override void schliesseModul()
        {
            aufraeumarbeiten();
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<DruckAuswahlBasis>>().Unsubscribe(beiDruckAuswahl);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Unsubscribe(merkeVorherigesViewModel);
            entferneRegionBeide("MnAusgaben", "FrmAusgaben");
            // With no remembered previous view model, the patient search regions are removed too
            // and the main module window is shown.
            if (vorherigesViewModel == null)
            {
                entferneRegionBeide("MnPatientSuche", "FrmPatientSuche");
                new CmdZeigeModulHauptfenster().Execute(null);
            }
            else
            {
                aktiviereVorherigesModul();
            }
        }

        /// <summary>
        /// Word is closed only for Word output whose document was set successfully, and the base
        /// cleanup runs last.
        /// </summary>
        public override void aufraeumarbeiten()
        {
            _druckAuswahl.aufraeumarbeiten();
            if (_druckAuswahl.ausgabeUeberWord && _wordDokumentErfolgreichGesetzt)
            {
                _druckAuswahl.schliesseWord();
            }
            base.aufraeumarbeiten();
        }
        #endregion
    }
}
