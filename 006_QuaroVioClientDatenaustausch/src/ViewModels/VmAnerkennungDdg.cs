/*
 * The view model drives a DDG recognition evaluation on a WCF duplex server. The recognition kind
 * arrives through an aggregated event, and the user picks an optional basis-diabetologikum subtype
 * and a reference date before starting a run. A BackgroundWorker makes the blocking server calls,
 * while the server pushes progress back through sendeDDGNachricht; percent values go through the
 * worker to the UI dispatcher. When the worker completes, the stored result text is reloaded, and
 * its presence enables the reports for incomplete documentation, statistics and the Excel export.
 * Closing the view model unsubscribes from the server and from the kind event.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Windows;
using System.Windows.Threading;
using QuaroVio.Allgemein.Austausch;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.Funktionen.Excel;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Druck.EreignisAnhaeufung;
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.DdgAnerkennung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.DDG;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.DDGAnerkennung;
using static QuaroVio.Proxy.Funktionen.DdgAnerkennung;
using Klinikdaten = QuaroVio.Daten.Datenstrukturen.SystemDateien.Diction;
using ArtDDGAnerkennung = QuaroVio.Allgemein.Auflistungen.AuflistungenDdgAnerkennung.artDdgAnerkennung;
using QuaroVio.Allgemein.Auflistungen;
using Prism.Events;
using System.Collections.Generic;
using System.Windows.Forms;
using ApplicationProperties = QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication;
namespace QuaroVio.Client.Datenaustausch.ViewModels
{
    /// <summary>
    /// With UseSynchronizationContext set to false, WCF does not marshal server callbacks to the UI
    /// thread, so sendeDDGNachricht can run on a non-UI thread.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class VmAnerkennungDdg : VmAusgabenBasis, QuaroVioDDGServerCallback
    {
        /// <summary>
        /// The duplex client and its InstanceContext, which wraps this instance as the callback
        /// target, are both created once in the constructor.
        /// </summary>
        private QuaroVioDDGServerClient _ddgClient;
        private InstanceContext _ddgKontext;
        /// <summary>
        /// The worker runs the blocking server calls off the UI thread, and sendeDDGNachricht
        /// relays percent progress through it.
        /// </summary>
        private readonly BackgroundWorker _ddgArbeiter;
        /// <summary>
        /// This UI dispatcher is captured in the constructor and used to apply progress values on
        /// the thread that created the view model.
        /// </summary>
        private Dispatcher _dispatcher;
        private ArtDDGAnerkennung _ddgAnerkennungArt;
        /// <summary>
        /// The flag is true from the start of a run until the worker completes. It keeps
        /// kommandoBerechnung disabled, because RunWorkerAsync throws while the worker is busy.
        /// </summary>
        private bool _lauftBerechnung;
        private Visibility _sichtbarkeitButtonsBasisDiabetologikum;
        private readonly ArtBasisAnerkennungDiabetologikumListe _listeArtenBaisAnerkennungDiabetologikum;
        private ArtBasisAnerkennungDiabetologikum _gewaehlteArtBasisanerkennungDiabetologikum;
        private DateTime _bezugsDatumAnerkennung;

        private double _fortschrittProzent;
        private string _fortschrittPatienten;
        private Visibility _sichtbarkeitStatus;

        private Visibility _sichtbarkeitErgebnis;
        /// <summary>
        /// This holds the text of the last stored evaluation; an empty value means no result and
        /// disables the three result commands.
        /// </summary>
        private string _ergebnisVorherigeAuswertung;

        private RelayCommand _kommandoBerechnung;
        private RelayCommand _kommandoUnvollstaendig;
        private RelayCommand _kommandoStatistik;
        private RelayCommand _kommandoExportExcel;

        public ArtDDGAnerkennung ddgAnerkennungArt
        {
            get => _ddgAnerkennungArt;
            set
            {
                _ddgAnerkennungArt = value;
                HinweisEigenschaftGeaendert("ddgAnerkennungArt");
            }
        }

        public Visibility sichtbarkeitButtonsBasisDiabetologikum
        {
            get => _sichtbarkeitButtonsBasisDiabetologikum;
            set
            {
                _sichtbarkeitButtonsBasisDiabetologikum = value;
                HinweisEigenschaftGeaendert("sichtbarkeitButtonsBasisDiabetologikum");
            }
        }

        public ArtBasisAnerkennungDiabetologikumListe listeArtenBaisAnerkennungDiabetologikum => _listeArtenBaisAnerkennungDiabetologikum;

        public ArtBasisAnerkennungDiabetologikum gewaehlteArtBasisanerkennungDiabetologikum
        {
            get => _gewaehlteArtBasisanerkennungDiabetologikum;
            set
            {
                _gewaehlteArtBasisanerkennungDiabetologikum = value;
                HinweisEigenschaftGeaendert("gewaehlteArtBasisanerkennungDiabetologikum");
            }
        }

        public DateTime bezugsDatumAnerkennung
        {
            get => _bezugsDatumAnerkennung;
            set
            {
                // A rejected date, one later than now, leaves the old value in place and raises no
                // change notification; pruefeBezugsdatum shows the warning.
                if (pruefeBezugsdatum(value))
                {
                    _bezugsDatumAnerkennung = value;
                    HinweisEigenschaftGeaendert("bezugsDatumAnerkennung");
                }
            }
        }

        public double fortschrittProzent
        {
            get => _fortschrittProzent;
            set
            {
                _fortschrittProzent = value;
                HinweisEigenschaftGeaendert("fortschrittProzent");
            }
        }
        public string fortschrittPatienten
        {
            get => _fortschrittPatienten;
            set
            {
                _fortschrittPatienten = value;
                HinweisEigenschaftGeaendert("fortschrittPatienten");
            }
        }

        public Visibility sichtbarkeitStatus
        {
            get => _sichtbarkeitStatus;
            set
            {
                _sichtbarkeitStatus = value;
                HinweisEigenschaftGeaendert("sichtbarkeitStatus");
            }
        }

        public Visibility sichtbarkeitErgebnis
        {
            get => _sichtbarkeitErgebnis;
            set
            {
                _sichtbarkeitErgebnis = value;
                HinweisEigenschaftGeaendert("sichtbarkeitErgebnis");
            }
        }

        public string ergebnisVorherigeAuswertung
        {
            get => _ergebnisVorherigeAuswertung;
            set
            {
                _ergebnisVorherigeAuswertung = value;
                // Only the exact empty string collapses the result area. A null value sets it to
                // Visible, while berechnungVorhanden treats null as no result.
                if (value == "")
                {
                    sichtbarkeitErgebnis = Visibility.Collapsed;
                }
                else
                {
                    sichtbarkeitErgebnis = Visibility.Visible;
                }
                HinweisEigenschaftGeaendert("ergebnisVorherigeAuswertung");
            }
        }

        public RelayCommand kommandoBerechnung
        {
            get
            {
                // The command is created lazily once, and its can-execute check lets a new run
                // start only when none is in progress.
                _kommandoBerechnung ??= new RelayCommand(aufrufBerechnung, kannBerechnungGestartetWerden);
                return _kommandoBerechnung;
            }
        }

        public RelayCommand kommandoUnvollstaendig
        {
            get
            {
                // The three result commands share berechnungVorhanden, so they become usable only
                // once a non-empty result text has been loaded.
                _kommandoUnvollstaendig ??= new RelayCommand(aufrufUnvollstaendigeDokumentation, berechnungVorhanden);
                return _kommandoUnvollstaendig;
            }
        }

        public RelayCommand kommandoStatistik
        {
            get
            {
                _kommandoStatistik ??= new RelayCommand(aufrufStatistik, berechnungVorhanden);
                return _kommandoStatistik;
            }
        }

        public RelayCommand kommandoExportExcel
        {
            get
            {
                _kommandoExportExcel ??= new RelayCommand(aufrufExcelExport, berechnungVorhanden);
                return _kommandoExportExcel;
            }
        }

        /// <summary>
        /// The constructor sets defaults: today as the reference date, status and result hidden. It
        /// connects the duplex client with the facility signature from the application properties,
        /// wires the worker events, and subscribes to the server and to the aggregated events.
        /// </summary>
        public VmAnerkennungDdg()
        {
            _sichtbarkeitButtonsBasisDiabetologikum = Visibility.Collapsed;
            _listeArtenBaisAnerkennungDiabetologikum = ArtBasisAnerkennungDiabetologikum.ladeListe();
            _bezugsDatumAnerkennung = DateTime.Today;
            _sichtbarkeitStatus = Visibility.Hidden;
            _sichtbarkeitErgebnis = Visibility.Hidden;
            _ddgKontext = new InstanceContext(this);
            _ddgClient = new QuaroVioDDGServerClient(_ddgKontext);
            _ddgClient.setzePfadSignatur((Signatur)System.Windows.Application.Current.Properties[ApplicationProperties.signaturEinrichtung]);
            // WorkerReportsProgress must be true, otherwise the ReportProgress call in
            // sendeDDGNachricht would throw.
            _ddgArbeiter = new BackgroundWorker { WorkerReportsProgress = true };
            _ddgArbeiter.DoWork += ddgArbeiterStarteArbeit;
            _ddgArbeiter.ProgressChanged += ddgArbeiterFortschrittsAenderung;
            _ddgArbeiter.RunWorkerCompleted += ddgArbeiterBeendeArbeit;
            // The worker already exists before this subscription, since server callbacks forward
            // percent progress through it.
            _ddgClient.ddgAnerkennungAbbonieren();
            _dispatcher = Dispatcher.CurrentDispatcher;
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            // Changes to the recognition kind arrive through this event and run vorbereitungen.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<DdgAnerkennungAuswahl>>().Subscribe(beimAktualisierenArtDdgAnerkennung);
            // These keys equal the names under which MdlAnerkennungDdg registers the menu and the
            // view.
            eigenesMenue = "MnAnerkennungDdg";
            eigenerArbeitsbereich = "FrmAnerkennungDdg";
        }

        /// <summary>
        /// The worker raises this on the context captured by RunWorkerAsync. It hides the status,
        /// resets progress, reports an exception that escaped DoWork and reloads the stored result.
        /// Only then does it clear the running flag, so a new run can start.
        /// </summary>
        private void ddgArbeiterBeendeArbeit(object sender, RunWorkerCompletedEventArgs e)
        {
            sichtbarkeitStatus = Visibility.Hidden;
            fortschrittPatienten = "";
            fortschrittProzent = 0;
            // Exceptions from the argument cast or from starteDatenaufbereitung arrive here; those
            // from ueberblickDatenaufbereitung are already reported inside the worker.
            if (e.Error != null)
            {
                Fehlermeldungen.meldungNormal(e.Error);
            }
            // The result is reloaded even after an error, so the result commands follow whatever
            // the server has stored.
            ergebnisVorherigeAuswertung = ddgAnerkennungLadeErgebnis(false, ddgAnerkennungArt);
            _lauftBerechnung = false;
        }

        /// <summary>
        /// ReportProgress, called from sendeDDGNachricht, raises this event; the percentage is
        /// applied through the dispatcher captured in the constructor.
        /// </summary>
        private void ddgArbeiterFortschrittsAenderung(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                _dispatcher.BeginInvoke(new Action(() =>
                {
                    fortschrittProzent = e.ProgressPercentage;
                }));
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// This runs on a thread-pool thread. It starts the server preparation for the chosen kind,
        /// subtype and date, then requests the overview. Once both calls return, the worker
        /// completes and ddgArbeiterBeendeArbeit runs.
        /// </summary>
        private void ddgArbeiterStarteArbeit(object sender, DoWorkEventArgs e)
        {
            AustauschDDGAufgabe arg = (AustauschDDGAufgabe)e.Argument;
            _ddgClient.starteDatenaufbereitung(arg.artAnerkennung, arg.stufeAnerkennung, arg.datumBezugBerechnung);
            try
            {
                _ddgClient.ueberblickDatenaufbereitung();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// The method adapts the view to the selected recognition kind and then loads the stored
        /// result for that kind.
        /// </summary>
        private void vorbereitungen()
        {
            switch (ddgAnerkennungArt)
            {
                // For basisdiabetologikum, the subtype buttons are shown and option "1" is
                // preselected, replacing any earlier choice.
                case ArtDDGAnerkennung.basisdiabetologikum:
                    sichtbarkeitButtonsBasisDiabetologikum = Visibility.Visible;
                    sichtbarkeitErgebnis = Visibility.Visible;
                    gewaehlteArtBasisanerkennungDiabetologikum = ArtBasisAnerkennungDiabetologikum.holeOption("1");
                    break;
                case ArtDDGAnerkennung.agfuss:
                    sichtbarkeitErgebnis = Visibility.Collapsed;
                    break;
            }
            // The setter of ergebnisVorherigeAuswertung recomputes sichtbarkeitErgebnis from the
            // loaded text, after the visibility set in the switch.
            ergebnisVorherigeAuswertung = ddgAnerkennungLadeErgebnis(false, ddgAnerkennungArt);
        }

        /// <summary>
        /// The task is built from the enum member name of the kind, the subtype name (empty if none
        /// is selected) and the reference date. For example, agfuss with no subtype sends
        /// ("agfuss", "", date).
        /// </summary>
        private void aufrufBerechnung()
        {
            verschiebeFokus();
            string artBasisDiabetesBerater = "";
            if (gewaehlteArtBasisanerkennungDiabetologikum != null)
            {
                artBasisDiabetesBerater = gewaehlteArtBasisanerkennungDiabetologikum.basisAnerkennungDiabetologikumArt.ToString();
            }
            // Setting the flag and clearing the result before the start disables the start command
            // and the three result commands for the whole run.
            _lauftBerechnung = true;
            ergebnisVorherigeAuswertung = "";
            sichtbarkeitStatus = Visibility.Visible;
            _ddgArbeiter.RunWorkerAsync(new AustauschDDGAufgabe(ddgAnerkennungArt.ToString(), artBasisDiabetesBerater, bezugsDatumAnerkennung));
        }

        private bool kannBerechnungGestartetWerden()
        {
            return !_lauftBerechnung;
        }

        private bool berechnungVorhanden()
        {
            return !string.IsNullOrEmpty(ergebnisVorherigeAuswertung);
        }

        /// <summary>
        /// The patients with missing data are handed to rufeAusgabenAuf as a preview selection with
        /// one copy.
        /// </summary>
        private void aufrufUnvollstaendigeDokumentation()
        {
            DDGAnerkennungUnvollstaendigAuswahl auswahl = new DDGAnerkennungUnvollstaendigAuswahl
            {
                patienten = DDGFehlendeDaten.ladeDaten(),
                vorschau = true,
                anzahlAusdruck = 1
            };
            rufeAusgabenAuf(auswahl);
        }

        /// <summary>
        /// The statistics list is passed the same way, as a preview with one copy.
        /// </summary>
        private void aufrufStatistik()
        {
            DDGAnerkennungStatistikAuswahl auswahl = new DDGAnerkennungStatistikAuswahl
            {
                statistikListe = DDGStatistik.ladeStatistik(),
                vorschau = true,
                anzahlAusdruck = 1
            };
            rufeAusgabenAuf(auswahl);
        }

        /// <summary>
        /// The export first asks for a target folder; cancelling ends without any message. It loads
        /// the export definitions for the current kind, subtype and clinic name, then fetches the
        /// XML result for each row and writes it into an .xls or .xlsx workbook. Finally it
        /// summarizes the outcome per written path.
        /// </summary>
        private void aufrufExcelExport()
        {
            string pfadAuswahl = "";
            var test = new FolderBrowserDialog { ShowNewFolderButton = true };
            if (test.ShowDialog() == DialogResult.OK)
            {
                pfadAuswahl = test.SelectedPath;
            }
            else
            {
                return;
            }

            int artAnerkennung = (int)ddgAnerkennungArt;
            // Without a selected subtype, the value passed to ladeListe is 0.
            int artAnerkennungBasisDiabetes = 0;
            if (gewaehlteArtBasisanerkennungDiabetologikum != null)
            {
                artAnerkennungBasisDiabetes = (int)gewaehlteArtBasisanerkennungDiabetologikum.basisAnerkennungDiabetologikumArt;
            }
            ExportExcelDDGListe daten = ExportExcelDDG.ladeListe(artAnerkennung, artAnerkennungBasisDiabetes, Klinikdaten.ladeDaten(false).klinikName);

            Dictionary<string, bool> listeExportErgebnisse = new Dictionary<string, bool>();
            foreach (ExportExcelDDG datenZeile in daten)
            {
                bool hatExportFunktioniert = false;
                string datenExport = ddgAnerkennungLadeErgebnisXml(datenZeile.artAnerkennungFoxPro, datenZeile.artAnerkennungBasisDiabetologikumFoxPro, bezugsDatumAnerkennung);
                ExcelExportDDGBasis exportExcel = default;
                // The extension is prefixed with a dot, so "xlsx" becomes ".xlsx". Rows with any
                // other extension are skipped and do not appear in the summary.
                switch ($".{datenZeile.Dateiendung}")
                {
                    case ".xls":
                        exportExcel = new ExcelExportDDGXLS(pfadAuswahl,
                            datenZeile.dateiName, datenZeile.pfadExcel, datenExport, datenZeile.positionStart, datenZeile.nameDatenblatt);
                        break;
                    case ".xlsx":
                        exportExcel = new ExcelExportDDGXLSX(pfadAuswahl,
                            datenZeile.dateiName, datenZeile.pfadExcel, datenExport, datenZeile.positionStart, datenZeile.nameDatenblatt);
                        break;
                }
                if (exportExcel != null)
                {
                    exportExcel.ExportiereDatenNachExcel();
                    hatExportFunktioniert = exportExcel.WarExportErfolgreich;
                }
                else
                {
                    continue;
                }
                // Results are keyed by the written file path, which erstelleErfolgsmeldung uses in
                // its per-file messages.
                listeExportErgebnisse.Add(exportExcel.PfadExport, hatExportFunktioniert);
            }
            erstelleErfolgsmeldung(listeExportErgebnisse, pfadAuswahl);
        }

        private void rufeAusgabenAuf(DruckAuswahlBasis druckAuswahl)
        {
            // The selection is passed together with this module's workspace and menu keys.
            RufeAnderesModulAufGenerisch(new CmdZeigeModulAusgabe(), druckAuswahl, "FrmAnerkennungDdg", "MnAnerkennungDdg");
        }

        /// <summary>
        /// No failures produce one success message for the folder, and only failures produce one
        /// failure message. A mix lists each file's own message. An empty dictionary counts as no
        /// failure, so the success message also appears when nothing was written. For example,
        /// {a.xlsx: true, b.xls: false} gives the success text for a.xlsx, a blank line, then the
        /// failure text for b.xls.
        /// </summary>
        private void erstelleErfolgsmeldung(Dictionary<string, bool> dictErfolge, string pfad)
        {
            AuflistungenFehler.AnzahlFehler statusUmbenennungA;
            bool hatStatusFehler = false;
            bool hatStatusErfolg = false;
            foreach (KeyValuePair<string, bool> k in dictErfolge)
            {
                if (!k.Value)
                {
                    hatStatusFehler = true;
                }

                if (k.Value)
                {
                    hatStatusErfolg = true;
                }
            }

            if (!hatStatusFehler)
            {
                statusUmbenennungA = AuflistungenFehler.AnzahlFehler.KeinFehler;
            }
            else
            {
                // With at least one failure, no success means NurFehler, otherwise FehlerUndErfolg.
                statusUmbenennungA = !hatStatusErfolg ? AuflistungenFehler.AnzahlFehler.NurFehler : AuflistungenFehler.AnzahlFehler.FehlerUndErfolg;
            }

            string benachrichtigung = string.Empty;
            switch (statusUmbenennungA)
            {
                case AuflistungenFehler.AnzahlFehler.KeinFehler:
                    benachrichtigung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungExportErfolgreich", pfad);
                    break;
                case AuflistungenFehler.AnzahlFehler.NurFehler:
                    benachrichtigung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungExportNichtErfolgreich", pfad);
                    break;
                case AuflistungenFehler.AnzahlFehler.FehlerUndErfolg:
                    foreach (KeyValuePair<string, bool> k in dictErfolge)
                    {
                        string ersetzung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(k.Value ? "wbMeldungExportErfolgreich" : "wbMeldungExportNichtErfolgreich", k.Key);
                        // Each message is appended, with a blank line between entries but none
                        // before the first.
                        benachrichtigung = benachrichtigung += string.IsNullOrEmpty(benachrichtigung) ? ersetzung : "\r\n\r\n" + ersetzung;
                    }

                    break;
            }

            if (!string.IsNullOrEmpty(benachrichtigung))
            {
                MeldungInformation.meldung(benachrichtigung, SprachDateien.ladeZeichenKetten("wbDDGAnerkennung"));
            }
        }

        private void beimAktualisierenArtDdgAnerkennung(DdgAnerkennungAuswahl ddgAnerkennungGewaehlt)
        {
            // The new kind is stored first, because vorbereitungen reads ddgAnerkennungArt.
            ddgAnerkennungArt = ddgAnerkennungGewaehlt.ddgArtAnerkennung;
            vorbereitungen();
        }

        /// <summary>
        /// A date up to the current moment passes. For example, today at midnight is accepted, and
        /// tomorrow is rejected with the future-date warning.
        /// </summary>
        private bool pruefeBezugsdatum(DateTime? bezugsdatum)
        {
            return vergleicheDatum(bezugsdatum, DateTime.Now, "wbMeldungDatumZukunft", SprachDateien.ladeZeichenKetten("wbDDGBezugsdatum"));
        }

        /// <summary>
        /// Missing dates count as valid, and a warning appears only when the first date is after
        /// the second.
        /// </summary>
        private bool vergleicheDatum(DateTime? datumKleiner, DateTime? datumGroesser, string wbEintrag, params object[] woerterbucheintrag)
        {
            if (datumKleiner == null || datumGroesser == null)
            {
                return true;
            }

            if (datumKleiner <= datumGroesser)
            {
                return true;
            }

            MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbEintrag, woerterbucheintrag), SprachDateien.ladeZeichenKetten("wbMeldungEingabeFalsch"));
            return false;
        }

        protected override void eingabeAbbrechen()
        {
            // The server subscription is ended before the module closes.
            _ddgClient.ddgAnerkennungAbbestellen();
            schliesseModul();
        }

        public override void ladeViewModelNeu()
        {
            //not in use
        }

        /// <summary>
        /// This is the server callback. A percent message is forwarded to the worker's progress
        /// event. A patient message shows the count followed by the localized plural word. Any
        /// other message kind is ignored.
        /// </summary>
        public void sendeDDGNachricht(AustauschDDGBenachrichtigung nachricht)
        {
            switch (nachricht.nachrichtArt)
            {
                case AuflistungenDdgAnerkennung.artNachricht.angabeProzent:
                    _ddgArbeiter.ReportProgress(Convert.ToInt32(nachricht.fortschritt));
                    break;
                case AuflistungenDdgAnerkennung.artNachricht.angabePatienten:
                    fortschrittPatienten = nachricht.fortschrittPatienten + " " + SprachDateien.ladeZeichenKetten("wbDatensatzMehrzahl");
                    break;
            }
        }

        /// <summary>
        /// The recognition-kind subscription is removed before the base close runs, so a closed
        /// view model no longer reacts to kind changes; errors are reported rather than thrown.
        /// </summary>
        protected override void schliesseModul()
        {
            try
            {
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<DdgAnerkennungAuswahl>>().Unsubscribe(beimAktualisierenArtDdgAnerkennung);
                base.schliesseModul();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }
    }
}
