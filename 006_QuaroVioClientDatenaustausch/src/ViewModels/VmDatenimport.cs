/*
 * Drives the data import screen. An ArtImportAuswahl event loads the import settings and, if
 * needed, prepares files manually. The event then builds the patient tree from the import files
 * under pfadMitDaten. After the user selects patients, the import command checks the demo limits
 * and prepares the server-side import tables. It then runs either the KIS/PVS or the
 * patient-transfer matching, optionally offers the protocol, deletes the import files and closes
 * the module. _importEinstellungen is assigned only when that event is handled, so every member
 * that reads it depends on the event having arrived. Cancelling deletes prepared files unless an
 * import has already run.
 */
using QuaroVio.Daten.AuswahlOptionen.Klassen.Import;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Mediator.Kommandos;
using System.Windows;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;
using QuaroVio.Proxy.Funktionen;
using QuaroVio.Client.Datenaustausch.ViewModels.TreeViewViewModels;
using QuaroVio.Mediator.ImportAbgleich;
using System.Windows.Input;
using System.IO;
using System.Linq;
using System.IO.Compression;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using static QuaroVio.Proxy.ServerStatisch;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using QuaroVio.Allgemein.Funktionen;
using Prism.Events;
using System;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Datenbank;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Dbf;

namespace QuaroVio.Client.Datenaustausch.ViewModels
{
    public class VmDatenimport : VmImportBasis
    {
        /// <summary>
        /// Set after a finished import, so that the following eingabeAbbrechen call does not delete
        /// the import files a second time.
        /// </summary>
        private bool _wurdenDatenImportiert;
        /// <summary>
        /// Null until aufrufArtImport runs. textAnzeigeLogo, manual preparation and the ADT filter
        /// check all read it.
        /// </summary>
        private ImportEinstellungen _importEinstellungen;

        #region Properties

        private ZeitraumImport _zeitraumFilterImportGewaehlt;

        /// <summary>
        /// zeitraumFilterImportGewaehlt
        /// </summary>
        public ZeitraumImport zeitraumFilterImportGewaehlt
        {
            get { return _zeitraumFilterImportGewaehlt; }
            set
            {
                // The assigned value must not be null, because its dates are computed through
                // setzeDatumZeitraum before the notification.
                _zeitraumFilterImportGewaehlt = value;
                _zeitraumFilterImportGewaehlt.setzeDatumZeitraum();
                HinweisEigenschaftGeaendert("zeitraumFilterImportGewaehlt");
            }
        }

        private ZeitraumImportListe _listeZeitraeumeFilterungImport;

        /// <summary>
        /// listeZeitraeumeFilterungImport
        /// </summary>
        public ZeitraumImportListe listeZeitraeumeFilterungImport
        {
            get { return _listeZeitraeumeFilterungImport; }
            private set { _listeZeitraeumeFilterungImport = value; }
        }

        private VmTreeViewPatientListe _listePatienten;

        /// <summary>
        /// listePatienten
        /// </summary>
        public VmTreeViewPatientListe listePatienten
        {
            get { return _listePatienten; }
            set
            {
                _listePatienten = value;
                HinweisEigenschaftGeaendert("listePatienten");
            }
        }

        private artImport _artDesImports;

        /// <summary>
        /// artDesImports
        /// </summary>
        public artImport artDesImports
        {
            get { return _artDesImports; }
            set
            {
                _artDesImports = value;
                HinweisEigenschaftGeaendert("artDesImports");
            }
        }

        private string _pfadMitDaten;

        /// <summary>
        /// pfadMitDaten
        /// </summary>
        public string pfadMitDaten
        {
            get { return _pfadMitDaten; }
            set
            {
                _pfadMitDaten = value;
                HinweisEigenschaftGeaendert("pfadMitDaten");
            }
        }

        /// <summary>
        /// True only while listePatienten.allePatientenMarkieren runs, so code that reads it during
        /// that call sees a bulk selection.
        /// </summary>
        private bool _allePatientenMarkierenGeklickt;

        /// <summary>
        /// allePatientenMarkierenGeklickt
        /// </summary>
        public bool allePatientenMarkierenGeklickt
        {
            get { return _allePatientenMarkierenGeklickt; }
            private set {
                _allePatientenMarkierenGeklickt = value;
                }
        }

        /// <summary>
        /// Becomes true after a manual preparation. It is passed to the file-deletion procedure and
        /// makes a cancel delete the prepared files.
        /// </summary>
        private bool _aufbereitungDatenIndividuell;

        /// <summary>
        /// aufbereitungDatenIndividuell
        /// </summary>
        public bool aufbereitungDatenIndividuell
        {
            get { return _aufbereitungDatenIndividuell; }
            set
            {
                _aufbereitungDatenIndividuell = value;
                HinweisEigenschaftGeaendert("aufbereitungDatenIndividuell");
            }
        }

        /// <summary>
        /// Starts collapsed. Only aufrufArtImport makes it visible, and only for KIS/PVS imports.
        /// </summary>
        private Visibility _sichtbarkeitButtonAufbereitungManuell;

        /// <summary>
        /// sichtbarkeitButtonAufbereitungManuell
        /// </summary>
        public Visibility sichtbarkeitButtonAufbereitungManuell
        {
            get { return _sichtbarkeitButtonAufbereitungManuell; }
            set
            {
                _sichtbarkeitButtonAufbereitungManuell = value;
                HinweisEigenschaftGeaendert("sichtbarkeitButtonAufbereitungManuell");
            }
        }


        public string textAnzeigeLogo
        {
            get
            {
                // Upper-cases the name of the configured import type's enum value, so it needs
                // _importEinstellungen to be loaded.
                return _importEinstellungen.artImport.artImport.ToString().ToUpper();
            }
        }

        #endregion

        #region RelayCommands

        private RelayCommand _kommandoDatenImportieren;

        /// <summary>
        /// kommandoDatenImportieren (Daten importieren)
        /// </summary>
        public RelayCommand kommandoDatenImportieren
        {
            get
            {
                if (_kommandoDatenImportieren == null)
                {
                    // Created on first access. It can run only when koennenDatenImportiertWerden
                    // reports selected patients.
                    _kommandoDatenImportieren = new RelayCommand(
                        () => datenImportieren(),
                        () => koennenDatenImportiertWerden());
                }
                return _kommandoDatenImportieren;
            }
        }

        private RelayCommand _kommandoImportDateienNeuEinlesen;

        /// <summary>
        /// kommandoImportDateienNeuEinlesen
        /// Daten aus externem Unterverzeichnis neu einlesen
        /// </summary>
        public RelayCommand kommandoImportDateienNeuEinlesen
        {
            get
            {
                if (_kommandoImportDateienNeuEinlesen == null)
                {
                    _kommandoImportDateienNeuEinlesen = new RelayCommand(
                        () => datenNeuEinlesen());
                }
                return _kommandoImportDateienNeuEinlesen;
            }
        }

        private RelayCommand _kommandoAllePatientenMarkieren;

        /// <summary>
        /// kommandoAllePatientenMarkieren
        /// </summary>
        public RelayCommand kommandoAllePatientenMarkieren
        {
            get
            {
                if (_kommandoAllePatientenMarkieren == null)
                {
                    // Enabled only while the tree holds at least one patient.
                    _kommandoAllePatientenMarkieren = new RelayCommand(
                        () => allePatientenMarkieren(),
                        () => sindPatientenVorhanden());
                }
                return _kommandoAllePatientenMarkieren;
            }
        }

        private RelayCommand _kommandoAufbereitungManuellStarten;

        /// <summary>
        /// kommandoAufbereitungManuellStarten
        /// </summary>
        public RelayCommand kommandoAufbereitungManuellStarten
        {
            get
            {
                if (_kommandoAufbereitungManuellStarten == null)
                {
                    _kommandoAufbereitungManuellStarten = new RelayCommand(
                        () => aufbereitungManuellStarten());
                }
                return _kommandoAufbereitungManuellStarten;
            }
        }
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public VmDatenimport() : base()
        {
            _listeZeitraeumeFilterungImport = ZeitraumImport.ladeListe();

            _pfadMitDaten = string.Empty;
            _sichtbarkeitButtonAufbereitungManuell = Visibility.Collapsed;

            // Both handlers arrive through the Prism event aggregator. aufrufArtImport removes its
            // own subscription, so each instance reacts only to the first import selection.
            PrismObjekte.eventAggregator.GetEvent<
                PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);

            PrismObjekte.eventAggregator.GetEvent<
                PubSubEvent<ArtImportAuswahl>>().Subscribe(aufrufArtImport);

            eigenesMenue = "MnDatenimport";
            eigenerArbeitsbereich = "FrmDatenimport";
        }

        /// <summary>
        /// datenImportieren Daten importieren über den Proxy
        /// </summary>
        private void datenImportieren()
        {
            // The demo limit is checked first, so a refusal happens before any server procedure or
            // file change.
            if(!KoennenWeiterePatientenBeiDemoversionImportiertWerden())
            {
                return;
            }

            // Settings are loaded afresh here rather than taken from _importEinstellungen. The
            // case-insensitivity flag and the protocol option come from this copy.
            var tmpEinstellungenImport = ImportEinstellungen.ladeDaten();

            // The server creates the import tables and registers the selected patient numbers
            // before any matching class runs.
            importVorbereitungen(listePatienten.erstelleListeSelektiertePatientennummern());

            ImportAbgleichPatientGesamtBasis tmpDatenImport;
            switch (artDesImports)
            {
                case artImport.kisPvs:
                    tmpDatenImport = new ImportAbgleichKISPVS();
                    break;
                case artImport.patiententransfer:
                    tmpDatenImport = new ImportAbgleichPatiententransfer();
                    break;
                // Any other import type returns here, after preparation but before file deletion
                // and closing.
                default:
                    return;
            }
            tmpDatenImport.grossKleinIgnorieren = tmpEinstellungenImport.grossKleinIgnorieren;

            // The protocol question is asked only when the matching succeeds and
            // pruefeAnzeigeImportProtokoll allows it. Import files are deleted and the module
            // closes regardless.
            if (tmpDatenImport.patientenImport(pfadMitDaten, artDesImports) && pruefeAnzeigeImportProtokoll(tmpEinstellungenImport))
            {
                if (MeldungFrage.meldungFrage(SprachDateien.ladeZeichenKetten(
                    "wbMeldungImportAbgeschlossenProtokoll"),
                    SprachDateien.ladeZeichenKetten("wbImportBeendet")) == MessageBoxResult.Yes)
                {
                    AufrufProtokollEinsicht.RufeProtokollEinsichtAuf(tmpDatenImport.holeProtokoll(), AuflistungenProtokoll.artProtokoll.import);
                }
            }
            // The files are deleted, then the flag is set, so eingabeAbbrechen skips deleting them
            // again and only closes the module.
            importLoescheImportdateien();
            _wurdenDatenImportiert = true;


            eingabeAbbrechen();
        }

        /// <summary>
        /// Wird Importergebnis angezeigt?
        /// </summary>
        /// <returns></returns>
        private bool pruefeAnzeigeImportProtokoll(ImportEinstellungen einstellungenImport)
        {
            // Patient transfers always offer the protocol. KIS/PVS imports follow the
            // anzeigeImportprotokoll setting.
            if (artDesImports != artImport.kisPvs)
            {
                return true;
            }

            return einstellungenImport.anzeigeImportprotokoll;
        }

        /// <summary>
        /// importVorbereitungen (Importtabellen anlegen und markierte Patienten eintragen)
        /// </summary>
        private void importVorbereitungen(string markiertePatientenNummern)
        {
            // Calls the server routine import_vorbereitung with the selected patient numbers and
            // the data path.
            AufrufProzedur.rufeProzedurAuf("import_routinen", "import_vorbereitung", markiertePatientenNummern, pfadMitDaten);
        }

        /// <summary>
        /// importLoescheImportdateien ()
        /// </summary>
        private void importLoescheImportdateien()
        {
            // The individual-preparation flag tells the deletion routine which kind of import
            // files to remove.
            AufrufProzedur.rufeProzedurAuf("import_routinen", "loescheImportdateien", pfadMitDaten, aufbereitungDatenIndividuell);
        }

        /// <summary>
        /// importDatenKopieren()
        /// </summary>
        private void importDatenKopieren()
        {
            AufrufProzedur.rufeProzedurAuf("import_routinen", "datenkopieren");
        }

        /// <summary>
        /// daten aus exterem Unterverzeichnis neu einlesen
        /// </summary>
        private void datenNeuEinlesen()
        {
            // The steps run in order. The cursor changes to wait, the tree is emptied, the old
            // import files are deleted, the data is copied again and the tree is rebuilt.
            Mouse.SetCursor(Cursors.Wait);

            leereImportListe();

            importLoescheImportdateien();
            importDatenKopieren();

            ladeImportDaten();

            Mouse.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// aufrufManuelleAufbereitungProgrammstart
        /// </summary>
        /// <param name="importAuswahl"></param>
        private void aufrufManuelleAufbereitungProgrammstart(ArtImportAuswahl importAuswahl)
        {
            // Runs only when the selection names a preparation file. The path is split into its
            // directory and its file name pattern; for example, Import\adt_*.txt gives Import and
            // adt_*.txt.
            if (!string.IsNullOrWhiteSpace(importAuswahl.importDateiAufbereitung))
            {
                var tmpPfad = Path.GetDirectoryName(importAuswahl.importDateiAufbereitung);
                var tmpDateiSkelett = Path.GetFileName(importAuswahl.importDateiAufbereitung);
                manuelleAufbereitungDaten(tmpPfad, tmpDateiSkelett);
            }
        }

        /// <summary>
        /// manuelleAufbereitungDaten
        /// </summary>
        /// <param name="pfad"></param>
        /// <param name="dateiSkelett"></param>
        private void manuelleAufbereitungDaten(string pfad, string dateiSkelett)
        {
            // All files matching the pattern are packed into an in-memory zip. leaveOpen is true
            // so that the stream survives after the archive is disposed, which writes the
            // archive's central directory.
            using (var streamZip = new MemoryStream())
            {
                using (var tmpArchivNeu = new ZipArchive(streamZip, ZipArchiveMode.Create, true))
                {
                    foreach (var tmpDateienImExportverzeichnis in Directory.GetFiles(pfad, dateiSkelett).ToList())
                    {
                        // Entries are named by file name only, so subfolder structure is not kept.
                        tmpArchivNeu.CreateEntryFromFile(tmpDateienImExportverzeichnis, Path.GetFileName(tmpDateienImExportverzeichnis));
                    }
                }

                // Sends the zip with the facility signature and the selected filter period. The
                // returned directory name is appended to pfadMitDaten.
                string tmpVerzeichnisZipSource = funktionenClient.aufbereitungImportdaten(
                    streamZip, (Signatur)Application.Current.Properties[eigenschaftenApplication.signaturEinrichtung],
                    zeitraumFilterImportGewaehlt.zeitpunktFilterVon,
                    zeitraumFilterImportGewaehlt.zeitpunktFilterBis);

                // Path.Combine with an empty pfadMitDaten yields just the returned directory name.
                pfadMitDaten = Path.Combine(pfadMitDaten, tmpVerzeichnisZipSource);
                aufbereitungDatenIndividuell = true;
            }

            try
            {
                // Source files matching the pattern are removed from the configured pfadManuell
                // only when the post-processing option means delete. Errors during deletion are
                // reported and not rethrown.
                if (ArtVerarbeitungPost.optionIstLoeschen(_importEinstellungen.artVerarbeitungPost))
                {
                    foreach (string file in Directory.EnumerateFiles(_importEinstellungen.pfadManuell, dateiSkelett))
                    {
                        File.Delete(file);
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// sindPatientenVorhanden
        /// </summary>
        /// <returns></returns>
        private bool sindPatientenVorhanden()
        {
            return (listePatienten != null && listePatienten.Count > 0);
        }

        /// <summary>
        /// allePatientenMarkieren (alle Patienten der geöffneten Gesundheitseinrichtung zum Kopieren markieren)
        /// </summary>
        private void allePatientenMarkieren()
        {
            // The flag is raised only around the bulk call. After it, the list's new-record choice
            // is reset to false.
            allePatientenMarkierenGeklickt = true;
            listePatienten.allePatientenMarkieren();
            allePatientenMarkierenGeklickt = false;
            listePatienten.allePatientenNeuAnlegenGewaehlt = false;
        }

        /// <summary>
        /// aufbereitungManuellStarten
        /// </summary>
        private void aufbereitungManuellStarten()
        {
            // Nothing happens unless the configured manual path passes
            // pruefePfadDatenManuelleAufbereitung.
            if (_importEinstellungen.pruefePfadDatenManuelleAufbereitung())
            {
                //Prüfung, ob Dateien im Verzeichnis liegen?
                var tmpPfad = _importEinstellungen.pfadManuell;
                var tmpDateiSkelett = _importEinstellungen.erstelleDateiSkelettPfadManeulleAufbereitung();

                // With no matching files, a stop message shows the path and file extension, and
                // nothing is saved or sent.
                if (Directory.GetFiles(tmpPfad, tmpDateiSkelett).ToList().Count == 0)
                {
                    MeldungStop.meldung(
                        ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                        "WbMeldungImportManuellKeineDateien", new object[] { _importEinstellungen.pfadManuell, _importEinstellungen.dateiEndung }
                        ));
                    return;
                }

                // The chosen period is looked up by its stored value and saved to the settings
                // before preparation, so it persists.
                _importEinstellungen.zeitraumImportFilter =
                    ZeitraumImport.holeZeitraumImport(zeitraumFilterImportGewaehlt.speicherWert);
                ImportEinstellungen.speichereDaten(_importEinstellungen);

                manuelleAufbereitungDaten(tmpPfad, tmpDateiSkelett);

                // The tree is replaced by an empty list and then rebuilt from the newly prepared
                // data path.
                leereImportListe();

                ladeImportDaten();
            }
        }


        /// <summary>
        /// koennenDatenImportiertWerden ()
        /// </summary>
        private bool koennenDatenImportiertWerden()
        {
            // Import is allowed only when a list exists and it reports patients selected for
            // import.
            return (listePatienten != null && listePatienten.patientenFuerImportAusgewaehlt());
        }

        /// <summary>
        /// aufrufArtImport()
        /// </summary>
        /// <param name="importAuswahl"></param>
        private void aufrufArtImport(ArtImportAuswahl importAuswahl)
        {
            // The settings load first, because the period setter and the later steps need them.
            // Manual preparation runs before ladeImportDaten, so the tree is built from the
            // prepared subdirectory.
            _importEinstellungen = ImportEinstellungen.ladeDaten();
            zeitraumFilterImportGewaehlt = _importEinstellungen.zeitraumImportFilter;

            artDesImports = importAuswahl.importArt;
            pfadMitDaten = importAuswahl.pfadMitDaten;

            PrismObjekte.eventAggregator.GetEvent<
                PubSubEvent<ArtImportAuswahl>>().Unsubscribe(aufrufArtImport);

            aufrufManuelleAufbereitungProgrammstart(importAuswahl);

            // The manual preparation button is shown only for KIS/PVS imports whose configured
            // type includes the HL7 flag (ADT is an HL7 message kind). The test is a bitwise flag
            // check, not equality.
            if(artDesImports == artImport.kisPvs
                && (_importEinstellungen.artImport.artImport & QuaroVio.Allgemein.Auflistungen.AuflistungenImport.artImport.hl7) != 0)
            {
                sichtbarkeitButtonAufbereitungManuell = Visibility.Visible;
            }

            ladeImportDaten();
        }

        /// <summary>
        /// leereImportListe
        /// </summary>
        private void leereImportListe()
        {
            // Assigning a new empty list through the property raises the change notification,
            // which clears the tree.
            var tmpListePatienten = new VmTreeViewPatientListe(this);
            listePatienten = tmpListePatienten;
        }

        private bool KoennenWeiterePatientenBeiDemoversionImportiertWerden()
        {
            //Prüfung, ob Anzahl an Patienten schon erreicht wurde?
            if ((istDemo || IstTestSignatur))
            {
                // The check applies only to demo or test signatures whose application properties
                // hold an ArtInstallation. Otherwise the import may proceed.
                if (Application.Current.Properties[eigenschaftenApplication.artInstallation]
                    is ArtInstallation artInstallation)
                {
                    var tmpAttribut =
                    SprachDateien.ladeAttribut<ArtInstallation, ArtInstallationAttribute>(artInstallation);

                    int tmpMaximalePatientenzahl = (int)tmpAttribut?.MaximalePatientenzahl;
                    string tmpMeldungEinschraenkung = tmpAttribut?.Meldung;

                    int tmpAnzahlVorhanden = listePatienten.HoleAnzahlPatientenInDatenbank();
                    // For example, with a limit of 50, having 50 patients shows the first message.
                    // Having 48 plus 3 new ones gives 51 > 50, which shows the message with the
                    // hint to select fewer.
                    if (tmpAnzahlVorhanden >= tmpMaximalePatientenzahl)
                    {
                        ZeigeMeldungAnZuVielePatientenFuerDemo(SprachDateien.ladeZeichenKetten(tmpMeldungEinschraenkung), tmpAttribut);
                        return false;
                    }

                    if ((listePatienten.HoleAnzahlPatientenNeuanlage() + tmpAnzahlVorhanden) > tmpMaximalePatientenzahl)
                    {
                        ZeigeMeldungAnZuVielePatientenFuerDemo(
                            SprachDateien.ladeZeichenKetten(tmpMeldungEinschraenkung)
                            + "\n\n" + SprachDateien.ladeZeichenKetten("wbMeldungDemoPatientenImportWenigerAuswaehlen")
                            , tmpAttribut);
                        return false;
                    }
                }
            }
            return true;
        }

        private void ZeigeMeldungAnZuVielePatientenFuerDemo(string textMeldung, ArtInstallationAttribute attribut)
        {
            // The message box title comes from the attribute's MeldungEinschraenkungen text key.
            string tmpMeldungEinschraenkung = attribut?.MeldungEinschraenkungen;
            MeldungStop.meldung(textMeldung, SprachDateien.ladeZeichenKetten(tmpMeldungEinschraenkung), MessageBoxButton.OK);
        }

        /// <summary>
        /// PrüftderzeitigeAuswahlAufADTLabordaten
        /// </summary>
        /// <returns></returns>
        public bool sollenNurPatientenMitADTDatenAngezeigtWerden()
        {
            // Unlike the bit test in aufrufArtImport, this needs the configured type to be exactly
            // hl7 and the anzeigePatientenNurAusOru option to be set.
            return artDesImports == artImport.kisPvs
                && (_importEinstellungen.artImport.artImport == QuaroVio.Allgemein.Auflistungen.AuflistungenImport.artImport.hl7
                && _importEinstellungen.anzeigePatientenNurAusOru);
        }

        /// <summary>
        /// ladeImportDaten
        /// </summary>
        private void ladeImportDaten()
        {
            var tmpListe = new VmTreeViewPatientListe(this);

            var tmpSignatur = (Signatur)Application.Current.Properties[eigenschaftenApplication.signaturEinrichtung];
            // The import files are looked up under Datenbank\Daten, the signature's folder and
            // pfadMitDaten. Both diabetik.dbf and diabetik.fpt must exist, otherwise the tree
            // stays empty.
            var tmpPfadAexternaesVerzeichnis = Path.Combine("Datenbank\\Daten", tmpSignatur.HoleOrdnerSignatur());
            var tmpDateiSkelett = "diabetik.dbf";
            var tmpDateiSkelettMemo = "diabetik.fpt";
            var tmpDatei = Path.Combine(tmpPfadAexternaesVerzeichnis, pfadMitDaten, tmpDateiSkelett);
            var tmpDateiMemo = Path.Combine(tmpPfadAexternaesVerzeichnis, pfadMitDaten, tmpDateiSkelettMemo);
            // Appointment children are loaded on demand only for KIS/PVS imports.
            var tmpKinderNachladen= artDesImports == artImport.kisPvs;
            if (funktionenClient.dateiVorhanden(tmpDatei) && funktionenClient.dateiVorhanden(tmpDateiMemo))
            {
                var tmpPatientenStamm = Stamm.ladeStammdatenImport(pfadMitDaten);
                // Sorting by surname before the nodes are built sets the tree order.
                tmpPatientenStamm.sortiereNachname();
                 tmpPatientenStamm.ForEach((x) =>
                {
                    // Each node's constructor calls tmpListe.kurzAbgleichPatient before the node
                    // is added to the list.
                    tmpListe.Add(new VmTreeViewPatient(x, tmpListe, tmpKinderNachladen, pfadMitDaten));
                }
                );

                if (sollenNurPatientenMitADTDatenAngezeigtWerden()){

                    // Patients are filtered after the whole list is built.
                    tmpListe.entfernePatientNurOruNachrichten();
                }


            }

            // The finished list is assigned in one step, so the view receives a single change
            // notification.
            listePatienten = tmpListe;
        }

        /// <summary>
        /// eingabeAbbrechen
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            try
            {
                // Files are deleted only if no import ran, and only for patient transfers or
                // manually prepared data. Any exception is reported and does not stop the method.
                if (!_wurdenDatenImportiert)
                {
                    //Wenn Daten extern aufbereitet oder manuell gesucht wurden, diese Daten löschen.
                    if (artDesImports == artImport.patiententransfer || aufbereitungDatenIndividuell)
                    {
                        importLoescheImportdateien();
                    }
                }

                schliesseModul();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// schliesseModul
        /// </summary>
        protected override void schliesseModul()
        {
            try
            {
                // Removes the menu and workspace regions named in the constructor, then shows the
                // main module window.
                entferneRegionBeide(eigenesMenue, eigenerArbeitsbereich);
                new CmdZeigeModulHauptfenster().Execute(null);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

    }
}
