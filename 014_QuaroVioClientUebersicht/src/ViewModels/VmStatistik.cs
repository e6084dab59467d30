/*
 * Drives a statistics calculation on the server through a duplex WCF client and shows its progress
 * and results. The start command validates the filter properties, turns them into a pipe-separated
 * filter string by reflection and hands it to a BackgroundWorker, which asks the server to
 * calculate and then to build an overview. The server reports back through SendeNachricht on a
 * non-UI thread, so each message is marshalled to the dispatcher captured in the constructor and
 * updates status texts, progress or a single category tab. When the worker finishes, the category
 * list is reloaded and the time and server version of the run are written to the registry for the
 * status bar.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen.Statistik;
using QuaroVio.Allgemein.Austausch;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels.DatenExport;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Statistik;
using QuaroVio.Daten.Funktionen.Steuerelemente;
using QuaroVio.Proxy.Funktionen;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Interop;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Funktionen;
using System.ComponentModel;
using System.Reflection;

namespace QuaroVio.Client.Uebersicht.ViewModels
{
    /// <summary>
    /// Stellt die Business-Logik für das Statistik-ViewModel zur Verfügung 
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class VmStatistik : VmAusgabenBasis, QuaroVioStatistikServerCallback
    {
        /// <summary>
        /// Duplex client whose callbacks arrive in SendeNachricht on this instance, because the
        /// context built around it wraps this object.
        /// </summary>
        private QuaroVioStatistikServerClient _statistikClient;
        private InstanceContext _statistikContext;
        /// <summary>
        /// Runs the blocking server calls off the UI thread; its completion handler finishes each
        /// run.
        /// </summary>
        private readonly BackgroundWorker _statistikArbeiter;
        /// <summary>
        /// Dispatcher of the thread that constructs the view model; server callbacks and progress
        /// updates are posted to it so that bound properties change on that thread.
        /// </summary>
        private Dispatcher _dispatcher;
        /// <summary>
        /// Makes the category reload in laueftStatistik happen once per change of the server state
        /// instead of on every query of the command.
        /// </summary>
        private bool _muessenTabellenGeleertWerden = true;

        private const string REGISTRYSTATISTIKDATUM = "statistdat";
        private const string REGISTRYSTATISTIKVERSION = "statistver";
        /// <summary>
        /// Bezeichnung des Statistikdienstes vor seiner Version in der Statuszeile
        /// </summary>
        private const string BezeichnungRENLENIX = "RENLENIX";
        /// <summary>
        /// The same format is used to write the date in statistikArbeiterBeendeArbeit and to parse
        /// it back in ErmittleStatusBarTextLetzteBerechnung, so both must stay in step.
        /// </summary>
        private const string FORMATDATUMREGISTRY = "yyyy-MM-dd HH:mm:ss";

        private Visibility _sichtbarkeitStatus;
        public Visibility sichtbarkeitStatus
        {
            get { return _sichtbarkeitStatus; }
            set
            {
                _sichtbarkeitStatus = value;
                HinweisEigenschaftGeaendert(nameof(sichtbarkeitStatus));
            }
        }

        private string _statusBerechnungHaupt;
        public string statusBerechnungHaupt
        {
            get { return _statusBerechnungHaupt; }
            set
            {
                _statusBerechnungHaupt = value;
                HinweisEigenschaftGeaendert(nameof(statusBerechnungHaupt));
            }
        }

        private string _statusBerechnung;
        public string statusBerechnung
        {
            get { return _statusBerechnung; }
            set
            {
                _statusBerechnung = value;
                HinweisEigenschaftGeaendert(nameof(statusBerechnung));
            }
        }

        private double _fortschrittBerechnung;
        public double fortschrittBerechnung
        {
            get { return _fortschrittBerechnung; }
            set
            {
                _fortschrittBerechnung = value;
                HinweisEigenschaftGeaendert(nameof(fortschrittBerechnung));
            }
        }

        private StatistikKategorieListe _listeKategorien;
        public StatistikKategorieListe listeKategorien
        {
            get { return _listeKategorien; }
            set
            {
                _listeKategorien = value;
                HinweisEigenschaftGeaendert(nameof(listeKategorien));
            }
        }

        private TabItemStatistikListe _listeSeiten;
        public TabItemStatistikListe listeSeiten
        {
            get { return _listeSeiten; }
            set
            {
                _listeSeiten = value;
                HinweisEigenschaftGeaendert(nameof(listeSeiten));
            }
        }




        #region Filter

        /// <summary>
        /// Properties carrying a Filter attribute are found by reflection in erstelleFilter; the
        /// attribute's filter kind, not the property name, decides which part of the filter string
        /// a value lands in.
        /// </summary>
        private bool _filterTyp1Diabetes;
        [Filter(AuflistungenStatistik.artFilter.diabetestyp, 1)]
        public bool filterTyp1Diabetes
        {
            get { return _filterTyp1Diabetes; }
            set
            {
                _filterTyp1Diabetes = value;
                HinweisEigenschaftGeaendert(nameof(filterTyp1Diabetes));
            }
        }

        private bool _filterTyp2Diabetes;
        [Filter(AuflistungenStatistik.artFilter.diabetestyp, 2)]
        public bool filterTyp2Diabetes
        {
            get { return _filterTyp2Diabetes; }
            set
            {
                _filterTyp2Diabetes = value;
                HinweisEigenschaftGeaendert(nameof(filterTyp2Diabetes));
            }
        }

        private bool _filterTyp3Diabetes;
        [Filter(AuflistungenStatistik.artFilter.diabetestyp, 3)]
        public bool filterTyp3Diabetes
        {
            get { return _filterTyp3Diabetes; }
            set
            {
                _filterTyp3Diabetes = value;
                HinweisEigenschaftGeaendert(nameof(filterTyp3Diabetes));
            }
        }

        private bool _filterTyp4Diabetes;
        [Filter(AuflistungenStatistik.artFilter.diabetestyp, 4)]
        public bool filterTyp4Diabetes
        {
            get { return _filterTyp4Diabetes; }
            set
            {
                _filterTyp4Diabetes = value;
                HinweisEigenschaftGeaendert(nameof(filterTyp4Diabetes));
            }
        }

        /// <summary>
        /// A value of 0 counts as no bound in validiereFilter, so an age range with upper bound 0
        /// is not rejected.
        /// </summary>
        private int _filterAlterVon;
        [Filter(AuflistungenStatistik.artFilter.alter, 1)]
        public int filterAlterVon
        {
            get { return _filterAlterVon; }
            set
            {
                _filterAlterVon = value;
                HinweisEigenschaftGeaendert(nameof(filterAlterVon));
            }
        }

        private int _filterAlterBis;
        [Filter(AuflistungenStatistik.artFilter.alter, 2)]
        public int filterAlterBis
        {
            get { return _filterAlterBis; }
            set
            {
                _filterAlterBis = value;
                HinweisEigenschaftGeaendert(nameof(filterAlterBis));
            }
        }

        /// <summary>
        /// Years of 0 mean no bound; any other year must lie between 1950 and the current year to
        /// pass validiereFilter.
        /// </summary>
        private int _filterJahrVon;
        [Filter(AuflistungenStatistik.artFilter.zeitraum, 1)]
        public int filterJahrVon
        {
            get { return _filterJahrVon; }
            set
            {
                _filterJahrVon = value;
                HinweisEigenschaftGeaendert(nameof(filterJahrVon));
            }
        }

        private int _filterJahrBis;
        [Filter(AuflistungenStatistik.artFilter.zeitraum, 2)]
        public int filterJahrBis
        {
            get { return _filterJahrBis; }
            set
            {
                _filterJahrBis = value;
                HinweisEigenschaftGeaendert(nameof(filterJahrBis));
            }
        }

        #endregion


        #region Kommandos

        private RelayCommand _statistikStartenKommando;
        public RelayCommand statistikStartenKommando
        {
            get
            {
                if (_statistikStartenKommando == null)
                {
                    // laueftStatistik serves as the can-execute check, so the start button's state
                    // and the status area are refreshed whenever the command is queried.
                    _statistikStartenKommando = new RelayCommand(starteStatistik, laueftStatistik);
                }
                return _statistikStartenKommando;
            }
        }

        private RelayCommand _kommandoAbbrechen;
        public RelayCommand kommandoAbbrechen
        {
            get
            {
                if (_kommandoAbbrechen == null)
                {
                    _kommandoAbbrechen = new RelayCommand(this.eingabeAbbrechen);
                }
                return _kommandoAbbrechen;
            }
        }

        #endregion


        #region Konstruktor - Destruktor

        /// <summary>
        /// Initialisiert eine neue Instanz der Statistik-ViewModel-Klasse
        /// </summary>
        public VmStatistik()
        {
            // The instance context wraps this object so that the server's callbacks reach
            // SendeNachricht.
            this._statistikContext = new InstanceContext(this);
            this._statistikClient = new QuaroVioStatistikServerClient(this._statistikContext);
            this._statistikClient.setzePfadSignatur((Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]);

            #region Statistik-Hintergrund-Task

            this._statistikArbeiter = new BackgroundWorker();

            // Needed because SendeNachricht forwards server progress through ReportProgress.
            this._statistikArbeiter.WorkerReportsProgress = true;
            this._statistikArbeiter.DoWork += statistikArbeiterStarteArbeit;
            this._statistikArbeiter.ProgressChanged += statistikArbeiterFortschrittsAenderung;
            this._statistikArbeiter.RunWorkerCompleted += statistikArbeiterBeendeArbeit;

            #endregion

            // Captured here so later code on worker or WCF threads can post back to the
            // constructing thread.
            _dispatcher = Dispatcher.CurrentDispatcher;

            // Registers this client for server callbacks; eingabeAbbrechen undoes this before the
            // module closes.
            _statistikClient.statistikAbonnieren();

            // Calls the server procedure that creates the statistics tables before any category
            // list is loaded from them.
            AufrufProzedur.rufeProzedurAuf("statistik", "statistik_tabellen_anlegen");

            listeKategorien = StatistikKategorie.ladeListe(true);
            listeSeiten = StatistikKategorie.ladeListeAlsTab(true, istSWEETZentrum);

            // Receives the previously shown view model through the event aggregator, handled by
            // merkeVorherigesViewModel.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            eigenesMenue = "MnStatistik";
            eigenerArbeitsbereich = "FrmStatistik";
            // Shows the date and version of the last stored run, or nothing if no run has been
            // stored yet.
            statusBarText = ErmittleStatusBarTextLetzteBerechnung();
        }

        #endregion


        #region Aktionen

        private void starteStatistik()
        {
            // An implausible filter only shows a warning and leaves tabs and worker untouched.
            if (validiereFilter())
            {
                listeSeiten.inhaltTabItemZuruecksetzen();
                // A second start while the worker is busy is ignored, though the tab contents have
                // already been reset.
                if (!_statistikArbeiter.IsBusy)
                {
                    _statistikArbeiter.RunWorkerAsync(erstelleFilter());
                }
            }
        }

        private bool laueftStatistik()
        {
            // The command is enabled only while pruefeStatistik returns false; in that state the
            // status area is hidden and its texts cleared.
            bool statistikLaeuft = !_statistikClient.pruefeStatistik();
            if (statistikLaeuft)
            {
                sichtbarkeitStatus = Visibility.Hidden;

                statusBerechnung = "";
                statusBerechnungHaupt = "";
                _muessenTabellenGeleertWerden = true;
            }
            else
            {
                // When pruefeStatistik turns true, the category list is reloaded once through the
                // dispatcher and the flag is cleared, so later queries in the same state skip the
                // reload.
                if (_muessenTabellenGeleertWerden)
                {
                    _dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            var buf = new StatistikKategorieListe();
                            buf = StatistikKategorie.ladeListe(false);
                            listeKategorien = buf;
                        })
                    );
                    _muessenTabellenGeleertWerden = false;
                }

                sichtbarkeitStatus = Visibility.Visible;
            }
            return statistikLaeuft;
        }

        private void statistikArbeiterStarteArbeit(object sender, DoWorkEventArgs e)
        {
            // The argument is the string built by erstelleFilter in starteStatistik.
            string filter = e.Argument.ToString();

            // The calculation is only requested when pruefeStatistik returns false; the overview
            // is requested in either case.
            if (!_statistikClient.pruefeStatistik())
            {
                _statistikClient.berechneStatistik(filter);
            }

            // Errors from the overview are reported here, while an exception from
            // berechneStatistik leaves DoWork and reaches the completion handler as e.Error.
            try
            {
                _statistikClient.ueberblickStatistik();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Raised after DoWork ends, whether or not it failed; the date and version below are
        /// stored in both cases.
        /// </summary>
        private void statistikArbeiterBeendeArbeit(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                BenachrichtigungFehler.meldung(e.Error);
            }

            statusBerechnungHaupt = "";
            statusBerechnung = "";

            // Reloads the categories with true, as in the constructor, replacing the list loaded
            // with false during the run.
            listeKategorien = StatistikKategorie.ladeListe(true);

            SystemInformationen info = (SystemInformationen)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.programmInformationen];

            DateTime datum = DateTime.Now;

            // Date and server version stored here are read back by
            // ErmittleStatusBarTextLetzteBerechnung for the status bar.
            Registry.registrySpeichereWert(REGISTRYSTATISTIKDATUM, datum.ToString(FORMATDATUMREGISTRY), false);
            Registry.registrySpeichereWert(REGISTRYSTATISTIKVERSION, info.VersionServer, false);

            statusBarText = ErmittleStatusBarTextLetzteBerechnung();
            Application.Current.MainWindow.Cursor = Cursors.Arrow;
        }

        private void statistikArbeiterFortschrittsAenderung(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Posted to the dispatcher so the bound progress value changes on the UI thread.
                _dispatcher.BeginInvoke(
                    new Action(() =>
                    {
                        fortschrittBerechnung = e.ProgressPercentage;
                    })
                );

            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        private void ladeKategorieNeu(int kategorie)
        {
            listeSeiten.ladeKategorieNeu(kategorie);
        }

        #endregion


        #region Hilfskomponenten

        private bool validiereFilter()
        {
            // Rejects, for example, ages from 30 to 20, but accepts 30 to 0 because an upper bound
            // of 0 counts as open; years from 1 to 1949 and a start year after the current year
            // are also rejected.
            if ((filterAlterVon > filterAlterBis && filterAlterBis != 0) || (filterJahrVon > filterJahrBis && filterJahrBis != 0) || filterJahrVon > DateTime.Today.Year || (filterJahrVon < 1950 && filterJahrVon > 0) || (filterJahrBis < 1950 && filterJahrBis > 0))
            {
                MeldungWarnung.meldung(ladeZeichenKetten("wbMeldungWerteNichtPlausibel"), ladeZeichenKetten("wbPlausibilitaetsverletzung"));
                return false;
            }
            return true;
        }

        private string erstelleFilter()
        {
            StringBuilder filter = new StringBuilder();

            // Each filter kind adds one segment ending in a pipe, in the order Enum.GetValues
            // returns them, so the number of segments equals the number of filter kinds.
            foreach (AuflistungenStatistik.artFilter filterArt in Enum.GetValues(typeof(AuflistungenStatistik.artFilter)))
            {
                // The enum value's FilterArt attribute says which formatter method builds the
                // segment for this kind.
                var filterArtAttribut = ladeAttribut<AuflistungenStatistik.artFilter, FilterArtAttribute>(filterArt);

                // Collects the public properties whose Filter attribute names this kind, in the
                // order GetProperties returns them.
                var listeEigenschaftenMethoden = this.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(FilterAttribute)) && ((FilterAttribute)Attribute.GetCustomAttribute(eig, typeof(FilterAttribute))).filterArt == filterArt).ToList();
                // Each filter kind must map to exactly one non-public instance method here whose
                // FilterArt attribute matches its filterungArt.
                var methode = this.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).Where(eig => Attribute.IsDefined(eig, typeof(FilterArtAttribute)) && ((FilterArtAttribute)Attribute.GetCustomAttribute(eig, typeof(FilterArtAttribute))).filterungArt == filterArtAttribut.filterungArt).FirstOrDefault();

                // For example, with only type 1 and type 3 checked the diabetes segment becomes
                // "1-0-1-0-|", and a year range of 2010 to 2020 becomes "2010-2020|".
                filter.Append((string)methode.Invoke(this, new object[] { listeEigenschaftenMethoden }) + "|");
            }

            return filter.ToString();
        }

        [FilterArt(AuflistungenStatistik.artFilterung.diabetestyp)]
        private string filterDiabetesTyp(List<PropertyInfo> listeEigenschaftenMethoden)
        {
            StringBuilder filter = new StringBuilder();

            // Writes one digit per flag plus a dash, so four flags give eight characters including
            // a trailing dash.
            foreach (PropertyInfo eig in listeEigenschaftenMethoden)
            {
                bool wert = (bool)eig.GetValue(this);
                filter.Append((wert ? "1" : "0") + "-");
            }

            return filter.ToString();
        }

        [FilterArt(AuflistungenStatistik.artFilterung.zeitspanne)]
        private string filterZeitspanne(List<PropertyInfo> listeEigenschaftenMethoden)
        {
            // Takes only the first two properties, as lower and upper bound; an age range of 30 to
            // 65 yields "30-65", and unset bounds yield "0-0".
            int alterVon = (int)listeEigenschaftenMethoden[0].GetValue(this);
            int alterBis = (int)listeEigenschaftenMethoden[1].GetValue(this);

            return $"{alterVon}-{alterBis}";
        }


        private string ErmittleStatusBarTextLetzteBerechnung()
        {
            string datum = Registry.registryHoleWert(REGISTRYSTATISTIKDATUM, false);
            string version = Registry.registryHoleWert(REGISTRYSTATISTIKVERSION, false);

            // The stored text is parsed with the same format it was written in and shown as short
            // date and short time of the current culture.
            DateTime? datumumrechnung = Umrechner.StringToDateTimeNullable(datum, FORMATDATUMREGISTRY);
            string datumumgerechnet = !String.IsNullOrEmpty(datum) ? datumumrechnung?.ToShortDateString() + " " + datumumrechnung?.ToShortTimeString() : String.Empty;
            // The version part, such as " (RENLENIX: x)", is only added when a version was stored.
            string versionumgerechnet = !String.IsNullOrEmpty(version) ? " (" + BezeichnungRENLENIX + ": " + version + ")" : String.Empty;

            // Without a stored date the whole text is empty, even if a version exists.
            if (String.IsNullOrEmpty(datum))
            {
                return String.Empty;
            }

            return $"{ladeZeichenKetten("wbBerechnungLetzte")}: {datumumgerechnet}{versionumgerechnet}";
        }

        protected void eingabeAbbrechen()
        {
            // Ends the server callbacks before the module closes.
            _statistikClient.statistikAbbestellen();
            schliesseModul();
        }

        #endregion


        /// <summary>
        /// Exportiert alle aktuell sichtbaren Daten in die definierte Exportdatei
        /// </summary>
        protected override void ExportiereDaten()
        {
            // The export format comes from the parameter passed to the export command.
            var vmExport = new VmDatenExportStatistik((AuflistungenExport.exportDateiFormat)kommandoExport.uebergabeParameter);
            FnstrDatenExport fnstrExport = new FnstrDatenExport { DataContext = vmExport };
            fnstrExport.ShowDialog();
        }



        /// <summary>
        /// Empfängt Nachrichten, die der Server während der Statistik-Erstellung schickt.
        /// </summary>
        /// <param name="nachricht">Austausch, welches die Nachricht, die Kategorie und den Fortschritt der Nachricht enthält.</param>
        public void SendeNachricht(AustauschStatistikBenachrichtigung nachricht)
        {
            // Runs on a WCF thread because the callback behaviour does not use the synchronization
            // context, so every update is posted to the dispatcher.
            _dispatcher.BeginInvoke(
                new Action(() =>
                {
                    switch (nachricht.nachrichtArt)
                    {
                        case AuflistungenStatistik.artNachricht.benachrichtigung:
                            {
                                // The text after the last pipe is extra detail and the part before
                                // it is a resource key; "key|Teil" shows the localized key plus "
                                // - Teil", while "key|" shows the localized key alone.
                                int pos = nachricht.nachricht.LastIndexOf("|");
                                string berechnung = nachricht.nachricht.Substring(0, pos);
                                string zusatz = nachricht.nachricht.Substring(pos + 1);

                                statusBerechnungHaupt = ladeZeichenKetten(berechnung) + (zusatz.Equals("") ? "" : " - " + zusatz);
                                break;
                            }
                        case AuflistungenStatistik.artNachricht.nachrichtunter:
                            {
                                statusBerechnung = ladeZeichenKetten(nachricht.nachricht);
                                break;
                            }
                        case AuflistungenStatistik.artNachricht.fortschritt:
                            {
                                // Progress is forwarded only while the worker from starteStatistik
                                // is still running.
                                if (_statistikArbeiter.IsBusy)
                                {
                                    _statistikArbeiter.ReportProgress(Convert.ToInt32(nachricht.fortschritt));
                                }
                                break;
                            }
                        case AuflistungenStatistik.artNachricht.kategoriefertig:
                            {
                                // Reloads only the tab of the category the server reports as
                                // finished, so results show up category by category.
                                ladeKategorieNeu(nachricht.kategorie);
                                break;
                            }
                    }
                })
            );
        }
    }
}
