/*
 * Input mask for one Wordvorlagen record of an Arztbriefvorlage and its Word document. The record
 * arrives through a published ArztbriefvorlageAuswahl event, which also starts the record's Word
 * management server. Depending on the mode, the mask then checks the existing file or lets the
 * user choose one. Editing the document is handed to the MdlWordVorlageBearbeiten module, and the
 * edited stream comes back through a WordVorlageStream event. Saving stores the Word document
 * first and writes the record only if that succeeds. Save, cancel and lock removal unlock the
 * record, and closing stops the Word server.
 */
#region Using Directives

using QuaroVio.Allgemein;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Allgemein.AuflistungenFormulare;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.Funktionen.Ueberladungen;
using QuaroVio.Client.Allgemein.Funktionen.Word;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Systemmenue.Ansichten;
using QuaroVio.Client.Systemmenue.BasisKlassen;
using QuaroVio.Client.Systemmenue.Menues;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;

using Prism.Events;

using System.Windows;
using System.Windows.Input;

#endregion Using Directives

namespace QuaroVio.Client.Systemmenue.ViewModels
{
    /// <summary>
    /// Eingabemaske zur Bearbeiten der Arztbriefvorlage
    /// </summary>
    public class VmArztbriefvorlage : VmEingabeSystemeinstellungBasis
    {
        #region Constructors

        /// <summary>
        /// Subscribing here lets the first published ArztbriefvorlageAuswahl and WordVorlageStream
        /// reach this instance, and both handlers unsubscribe themselves after one call.
        /// </summary>
        public VmArztbriefvorlage()
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<ArztbriefvorlageAuswahl>>().Subscribe(ladeDaten);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            // These are the same names under which MdlArztbriefvorlage registers the menu and the
            // view.
            eigenesMenue = nameof(MnArztbriefvorlage);
            eigenerArbeitsbereich = nameof(FrmArztbriefvorlage);
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<WordVorlageStream>>().Subscribe(beiWordVorlageZurueckUebergeben);
        }

        #endregion Constructors

        #region Fields

        /// <summary>
        /// Edit mode taken from the selection. It picks the branch in ladeDaten, is passed to
        /// SpeichereWorddokument, and decides on cancel whether setzeIDZurueck runs.
        /// </summary>
        private AuflistungenEingabemasken.modusBearbeitung artAufruf;
        /// <summary>
        /// True when a new record starts from a template. ladeDaten then prompts for a file only if
        /// the server file is missing, and bearbeiteWorddokument may load the stream from the
        /// server original.
        /// </summary>
        private bool _neuanlegenUeberTemplate;
        private Wordvorlagen _datensatz;

        private RelayCommand _kommandoAuswahlDatei;
        private RelayCommand _kommandoWorddokumentBearbeiten;

        #endregion Fields

        #region Properties

        public Wordvorlagen Datensatz { get => _datensatz; set { _datensatz = value; HinweisEigenschaftGeaendert(nameof(Datensatz)); } }

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public RelayCommand KommandoAuswahlDatei => _kommandoAuswahlDatei ??= new RelayCommand(waehleWorddokumentAus);

        /// <summary>
        /// Its CanExecute is darfWorddokumentBearbeitetWerden, so the command is enabled only under
        /// the conditions bearbeiteWorddokument checks again.
        /// </summary>
        public RelayCommand KommandoWorddokumentBearbeiten => _kommandoWorddokumentBearbeiten ??= new RelayCommand(bearbeiteWorddokument, darfWorddokumentBearbeitetWerden);

        #endregion Properties

        #region Methods

        /// <summary>
        /// Initialisiert die Eingabemaske mit dem Datensatz
        /// </summary>
        /// <param name="arztbriefvorlageAuswahl">Auswahlklasse mit Informationen auf die Datenbankabfrage und dem Modus der Eingabemaske</param>
        protected void ladeDaten(ArztbriefvorlageAuswahl arztbriefvorlageAuswahl)
        {
            // Unsubscribing first keeps later selections published on the same event from
            // reloading this mask.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<ArztbriefvorlageAuswahl>>().Unsubscribe(ladeDaten);
            artAufruf = arztbriefvorlageAuswahl.ModusBearbeitung;
            Datensatz = arztbriefvorlageAuswahl.Arztbriefvorlage;
            _neuanlegenUeberTemplate = arztbriefvorlageAuswahl.NeuanlegenUeberTemplate;

            // Started here and stopped in schliesseModul.
            Datensatz.WorddokumentServerClient.StarteWordVerwaltungServer();

            // Modes other than neu and bearbeiten only load the record and start the server.
            switch (artAufruf)
            {
                case AuflistungenEingabemasken.modusBearbeitung.neu:
                    if (_neuanlegenUeberTemplate)
                    {
                        bereiteBearbeitungVor();
                    }
                    else
                    {
                        // A new record without a template needs a file chosen right away.
                        waehleUndSetzeWordDokument();
                    }
                    break;

                case AuflistungenEingabemasken.modusBearbeitung.bearbeiten:
                    bereiteBearbeitungVor();
                    break;
            }
        }

        private void beiWordVorlageZurueckUebergeben(WordVorlageStream obj)
        {
            // Runs once per editing session, and bearbeiteWorddokument subscribes again before
            // each new session.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<WordVorlageStream>>().Unsubscribe(beiWordVorlageZurueckUebergeben);
            Datensatz.WorddokumentServerClient.AktualisiereStromDatei(obj.speicherStrom);
        }

        /// <summary>
        /// Anzeigen des Dialoges zur Auswahl eines Dokumentes des Datentypes Word
        /// </summary>
        private void waehleWorddokumentAus() => waehleUndSetzeWordDokument();

        private void bearbeiteWorddokument()
        {
            if (Datensatz is null)
            {
                return;
            }
            // Uses the same check as the command's CanExecute, and if it fails nothing happens.
            if (darfWorddokumentBearbeitetWerden())
            {
                // If a template-based new record has no stream yet, the stream is filled from the
                // server original's absolute path before editing.
                if ((_neuanlegenUeberTemplate) && (Datensatz.WorddokumentServerClient.StromDatei is null))
                {
                    Datensatz.WorddokumentServerClient.SetzeSpeicherStromServer(Datensatz.WorddokumentServerClient.WorddokumentServerOriginal.PfadAbsolut);
                }
                // Ensures exactly one subscription for the stream returned by this editing session.
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<WordVorlageStream>>().Unsubscribe(beiWordVorlageZurueckUebergeben);
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<WordVorlageStream>>().Subscribe(beiWordVorlageZurueckUebergeben);
                // Opens the Word editing module with the names MdlWordVorlageBearbeiten registers,
                // and the edited stream returns through the WordVorlageStream event.
                RufeAnderesModulAufGenerisch(new CmdZeigeModulSystemeinstellungen(nameof(MdlWordVorlageBearbeiten), nameof(FrmWordVorlageBearbeiten), nameof(MnWordVorlageBearbeiten)), new WordVorlageAuswahl(Datensatz));
            }
        }

        /// <summary>
        /// Returns false unless Word is installed. If it is, Server gives false, and Client gives
        /// true only when the server original's path is set. Unbekannt gives true only when a
        /// stream is loaded, and any other value gives false.
        /// </summary>
        protected bool darfWorddokumentBearbeitetWerden()
        {
            bool darfWorddokumentBearbeitetWerden = false;
            if (WordSerienbrief.pruefeWordInstalliert())
            {
                switch (Datensatz.WorddokumentServerClient.DateiServerClient)
                {
                    case AuflistungenAllgemein.ServerClient.Server:
                        darfWorddokumentBearbeitetWerden = false;
                        break;

                    case AuflistungenAllgemein.ServerClient.Client:
                        if (Datensatz.WorddokumentServerClient.PruefeDateiPfadGesetzt(Datensatz.WorddokumentServerClient.DateiServerOriginal))
                        {
                            darfWorddokumentBearbeitetWerden = true;
                        }
                        break;

                    case AuflistungenAllgemein.ServerClient.Unbekannt:
                        if (Datensatz.WorddokumentServerClient.StromDatei is not null)
                        {
                            darfWorddokumentBearbeitetWerden = true;
                        }
                        break;

                    default:
                        darfWorddokumentBearbeitetWerden = false;
                        break;
                }
            }
            return darfWorddokumentBearbeitetWerden;
        }

        private void bereiteBearbeitungVor()
        {
            // Asks for a file only when the server copy is missing, so an existing file is kept.
            if (!Datensatz.WorddokumentServerClient.PruefeDateiServerVorhanden())
            {
                waehleUndSetzeWordDokument();
            }
        }

        private void waehleUndSetzeWordDokument()
        {
            // Bezeichnung is filled from the chosen file's DateinameOhneEndung only if a file was
            // set and Bezeichnung is null or empty, so a name already entered is never
            // overwritten.
            if (Datensatz.WorddokumentServerClient.WaehleUndSetzeWordDokument())
            {
                if (string.IsNullOrEmpty(Datensatz.Bezeichnung))
                {
                    Datensatz.Bezeichnung = Datensatz.WorddokumentServerClient.WorddokumentClient.DateinameOhneEndung;
                }
            }
        }

        protected override void datenSpeichern()
        {
            Mouse.SetCursor(Cursors.Wait);
            try
            {
                verschiebeFokus();
                // When validation fails, the method returns at once and nothing is written.
                if (!Datensatz.ValidiereDaten(true)) { return; }

                // The record is saved, unlocked and the mask closed only after the Word document
                // was stored. If storing returns false, the mask stays open with the record
                // locked.
                if (Datensatz.WorddokumentServerClient.SpeichereWorddokument(artAufruf, _neuanlegenUeberTemplate))
                {
                    Wordvorlagen.SpeichereArztbriefvorlage(Datensatz);
                    Datensatz.EntsperreArztbriefvorlage();
                    schliesseModul();
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are reported and the mask stays open.
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(ex);
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }
            Mouse.SetCursor(Cursors.Arrow);
        }

        protected override void eingabeAbbrechen()
        {
            // Nothing happens unless the user answers Yes.
            if (QuaroVio.Allgemein.Funktionen.Meldungen.MeldungFrage.frageAbbruchDateneingabe().Equals(MessageBoxResult.Yes))
            {
                if (artAufruf.Equals(AuflistungenEingabemasken.modusBearbeitung.neu))
                {
                    // For a new record, setzeIDZurueck is called with its ID because the record is
                    // discarded.
                    Wordvorlagen.setzeIDZurueck(Datensatz.ArztbriefvorlageID);
                }
                Datensatz.EntsperreArztbriefvorlage();
                schliesseModul();
            }
        }

        protected override void schliesseModul()
        {
            // Stops the server started in ladeDaten before the base class closes the module.
            Datensatz.WorddokumentServerClient.BeendeWordVerwaltungServer();
            base.schliesseModul();
        }

        public override void entferneDatensatzSperre()
        {
            // Unlocks the record, then lets the base class run its own removal.
            Datensatz.EntsperreArztbriefvorlage();
            base.entferneDatensatzSperre();
        }

        #endregion Methods
    } // End Of Class VmArztbriefvorlage
} // End Of Namespace
