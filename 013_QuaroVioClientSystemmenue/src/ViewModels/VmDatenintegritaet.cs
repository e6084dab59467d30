/*
 * Runs a fixed set of data integrity checks on a BackgroundWorker, shows their progress, and lets
 * the user clean up the findings of one selected check. A check run goes from the check command
 * through PruefeUndProtokolliere, which builds a fresh worker, to the DoWork handler. That handler
 * first reorganizes the indexes, then runs every check, collects the ones with findings into
 * ListeErgebnis and writes the check log. The completion handler then shows the outcome and sets
 * AnzahlInkonsistenzen. The _laeuftPruefung flag is shared by the worker handlers and both command
 * gates. Cleanup runs synchronously on the UI thread through BehebeFehler and writes its own log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using QuaroVio.Daten.Datenintegritaet.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenDatenintegritaet;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenProtokoll;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Protokollierung;

using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;

using QuaroVio.Mediator.Kommandos;
using QuaroVio.Proxy.Funktionen;

using Prism.Events;

namespace QuaroVio.Client.Systemmenue.ViewModels
{
    public class VmDatenintegritaet : VmModulBasis
    {
        #region private Eigenschaften
        /// <summary>
        /// Rebuilt at the end of each successful check run; its trimmed text is shown through
        /// ProtokollTextPruefung.
        /// </summary>
        private Protokoll _protokollPruefung;
        /// <summary>
        /// Rebuilt for each cleanup that requests a log, then passed to the log viewer.
        /// </summary>
        private Protokoll _protokollBereinigung;

        /// <summary>
        /// The check start is taken after the index reorganization, so the logged check period does
        /// not include it.
        /// </summary>
        private DateTime _startzeitPruefung;
        private DateTime _endzeitPruefung;
        private DateTime _startzeitBereinigung;
        private DateTime _endzeitBereinigung;


        /// <summary>
        /// The same instances are reused in every run, so each check keeps the results of its
        /// previous run until StartePruefung runs again. The order here sets the order of progress
        /// texts and of log sections.
        /// </summary>
        private readonly List<IPruefung> _lstPruefungen = new List<IPruefung>
        {
            new PruefungDoppelterPatient(),
            new PruefungDoppelteDatensaetze(),
            new PruefungFehlenderVerlaufsdatensatz(),
            new PruefungFehlendeStationaereTage(),
            new PruefungVollstaendigkeitStat3(),
            new PruefungUntersuchungsdatumGeburtsdatum(),
            new PruefungUntersuchungsdatumTodestag()
        };

        /// <summary>
        /// DoWork stops early when this is false, and the completion handler uses it to tell an
        /// index failure from a check failure.
        /// </summary>
        private bool _erfolgIndexreorganisation;
        private int _anzahlPruefungen;
        /// <summary>
        /// With 7 checks, _anzahlPruefungen is 8, and this counter goes from 1 after the index
        /// reorganization to 8 after the last check.
        /// </summary>
        private int _zaehlerPruefung;

        #region private Eigenschaften für Worker Prüfung
        private BackgroundWorker _hintergrundArbeiterPruefung;
        private string _protokollTextPruefung;
        /// <summary>
        /// Set to Visible when DoWork starts and back to Hidden in the completion handler.
        /// </summary>
        private Visibility _sichtbarkeitStatus = Visibility.Hidden;
        private double _fortschrittPruefung;
        private string _statusPruefung;
        /// <summary>
        /// The worker handlers write this field directly, so they raise no change notification for
        /// LaeuftPruefung.
        /// </summary>
        private bool _laeuftPruefung;
        #endregion

        #region private Eigenschaften für Worker Bereinigung
        /// <summary>
        /// Holds only the checks that found records or failed; see BereiteErgebnislisteAuf.
        /// </summary>
        private List<IPruefung> _lstErgebnis = new List<IPruefung>();
        /// <summary>
        /// Null means no valid count: the worker failed, the indexes could not be reorganized, or
        /// at least one check failed.
        /// </summary>
        private int? _anzahlInkonsistenzen;
        #endregion

        #endregion

        #region Relay Commands
        private RelayCommand _kommandoPruefenProtokollieren;
        private RelayCommand _kommandoFehlerBeheben;
        #endregion

        #region public Eigenschaften
        public string ProtokollTextPruefung
        {
            get => _protokollTextPruefung;
            set
            {
                _protokollTextPruefung = value;
                HinweisEigenschaftGeaendert("ProtokollTextPruefung");
            }
        }
        public Visibility SichtbarkeitStatus
        {
            get => _sichtbarkeitStatus;
            set
            {
                _sichtbarkeitStatus = value;
                HinweisEigenschaftGeaendert("SichtbarkeitStatus");
            }
        }
        public double FortschrittPruefung
        {
            get => _fortschrittPruefung;
            set
            {
                _fortschrittPruefung = value;
                HinweisEigenschaftGeaendert("FortschrittPruefung");
            }
        }
        public string StatusPruefung
        {
            get => _statusPruefung;
            set
            {
                _statusPruefung = value;
                HinweisEigenschaftGeaendert("StatusPruefung");
            }
        }
        public bool LaeuftPruefung
        {
            get => _laeuftPruefung;
            set
            {
                _laeuftPruefung = value;
                HinweisEigenschaftGeaendert("LaeuftPruefung");
            }
        }
        /// <summary>
        /// Changing the list in place raises no notification; AktualisiereErgebnisListe swaps in a
        /// copy to refresh bindings.
        /// </summary>
        public List<IPruefung> ListeErgebnis
        {
            get => _lstErgebnis;
            set
            {
                _lstErgebnis = value;
                HinweisEigenschaftGeaendert("ListeErgebnis");
            }
        }
        public int? AnzahlInkonsistenzen
        {
            get => _anzahlInkonsistenzen;
            set
            {
                _anzahlInkonsistenzen = value;
                HinweisEigenschaftGeaendert("AnzahlInkonsistenzen");
            }
        }

        /// <summary>
        /// Created on first access; both commands are gated by the same running flag, so neither
        /// can start while a check run is in progress.
        /// </summary>
        public RelayCommand KommandoPruefenProtokollieren =>
            _kommandoPruefenProtokollieren ?? (_kommandoPruefenProtokollieren = new RelayCommand(PruefeUndProtokolliere, DarfGeprueftWerden));

        public RelayCommand KommandoFehlerBeheben =>
            _kommandoFehlerBeheben ?? (_kommandoFehlerBeheben = new RelayCommand(BehebeFehler, KannFehlerBeheben));
        #endregion

        #region Konstruktoren
        public VmDatenintegritaet()
        {
            // Subscribes before the module names are set, so events published from here on reach
            // merkeVorherigesViewModel.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);

            eigenesMenue = "MnDatenintegritaet";
            eigenerArbeitsbereich = "FrmDatenintegritaet";
            EigeneMaske.ErstelleAssemblyEigeneMasken();
            ladeViewModelNeu();
        }
        #endregion

        #region public Methoden
        public override void ladeViewModelNeu()
        {
        }
        #endregion

        #region Eventhandlers
        /// <summary>
        /// The wait cursor is reset in HintergrundArbeiterPruefungIstBeendet. A new worker per run
        /// keeps handlers from being attached twice to one worker.
        /// </summary>
        private void PruefeUndProtokolliere()
        {
            Application.Current.MainWindow.Cursor = Cursors.Wait;

            InitialisiereWorkerPruefung();
            _hintergrundArbeiterPruefung.RunWorkerAsync();
        }

        private void BehebeFehler()
        {
            try
            {
                // hier wird der Eigenschaftswert der ausgewählten Prüfung übergeben!
                var pruefung = (IPruefung)KommandoFehlerBeheben.uebergabeParameter;
                // Cleanup acts only on the selected patients, so without a selection it warns and
                // stops before timing or cleanup.
                if (!pruefung.SindPatientenSelektiert())
                {
                    MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungPatientAuswaehlen"), SprachDateien.ladeZeichenKetten("Datenintegrität"));
                    return;
                }

                _startzeitBereinigung = DateTime.Now;
                Erfolgsmeldung erfolgsmeldung = pruefung.FuehreBereinigungDurch();
                _endzeitBereinigung = DateTime.Now;
                // An Erfolgsmeldung value not listed in the switch leaves the message empty.
                var nachricht = string.Empty;

                switch (erfolgsmeldung)
                {
                    case Erfolgsmeldung.Erfolg:
                        nachricht = SprachDateien.ladeZeichenKetten("wbDatenintegritaetBereinigungAbgeschlossen");
                        break;

                    case Erfolgsmeldung.Abbruch:
                        nachricht = SprachDateien.ladeZeichenKetten("wbDatenintegritaetBereinigungAbgebrochen");
                        break;

                    case Erfolgsmeldung.Fehler:
                        nachricht = SprachDateien.ladeZeichenKetten("wbDatenintegritaetBereinigungFehler");
                        break;
                }

                // Once cleanup leaves a check with no patients, it is dropped from the results.
                // The refresh is needed because Remove alone does not notify the view.
                if (pruefung.ListePatient.Count == 0)
                {
                    ListeErgebnis.Remove(pruefung);
                    AktualisiereErgebnisListe();
                }

                // The log viewer is offered only when the check asks for a log; otherwise the
                // plain result message is shown.
                if (pruefung.SollProtokollErstelltWerden)
                {
                    ErstelleProtokollBereinigung(pruefung);
                    if (MeldungFrage.meldungFrage($"{nachricht}\r\n\r\n" + SprachDateien.ladeZeichenKetten("wbMeldungFrageProtokollEinsehen"), SprachDateien.ladeZeichenKetten("wbBereinigungBeendet")) == MessageBoxResult.Yes)
                    {
                        AufrufProtokollEinsicht.RufeProtokollEinsichtAuf(_protokollBereinigung.HoleProtokollTrim(), artProtokoll.datenintegritaet);
                    }
                }
                else
                {
                    MeldungInformation.meldung(nachricht, SprachDateien.ladeZeichenKetten("Datenintegrität"));
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast of the command parameter, is logged and
                // reported as a cleanup error.
                Fehlermeldungen.meldungNormal(ex);
                MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbDatenintegritaetBereinigungFehler"), SprachDateien.ladeZeichenKetten("Datenintegrität"));
            }
        }
        #endregion

        #region Eventhandling CanExecute
        /// <summary>
        /// Returns false while the worker is running, which blocks a second concurrent check run.
        /// </summary>
        protected virtual bool DarfGeprueftWerden()
        {
            return !_laeuftPruefung;
        }

        /// <summary>
        /// Blocks cleanup during a check run, because the run replaces the result list and the
        /// results of each check.
        /// </summary>
        protected virtual bool KannFehlerBeheben()
        {
            return !_laeuftPruefung;
        }
        #endregion

        #region private Methoden
        private void FuehreDatenintegritaetTestDurch()
        {
            // The progress text is reported before each check starts, so the status shows the
            // check that is currently running.
            foreach (var pruefung in _lstPruefungen)
            {
                PasseFortschrittAn(pruefung.TextZwischenueberschrift);

                pruefung.StartePruefung();
            }
            // Forces the bar to 100 with an empty status, whatever the integer rounding of the
            // last step gave.
            _hintergrundArbeiterPruefung.ReportProgress(100, string.Empty);
        }
        private void BereiteErgebnislisteAuf()
        {
            ListeErgebnis = new List<IPruefung>();
            foreach (var pruefung in _lstPruefungen)
            {
                // A check is skipped only when it succeeded and found nothing. A failed check is
                // kept even with no records, so it still shows in the list.
                if (pruefung.ListeDatensaetze.Count <= 0 && pruefung.IstErfolgreich) continue;
                pruefung.BereitePatientenlisteAuf();
                ListeErgebnis.Add(pruefung);
            }

            AktualisiereErgebnisListe();
        }
        /// <summary>
        /// Replacing the list with a new instance makes bound views reload it; the setter itself
        /// does not compare values.
        /// </summary>
        private void AktualisiereErgebnisListe()
        {
            // feuert eine Eigenschaftsänderung, dadurch wird die ListView erst geleert und aus gefüllt
            var tmpList = new List<IPruefung>();
            tmpList.AddRange(ListeErgebnis);
            ListeErgebnis = tmpList;
        }
        private void InitialisiereWorkerPruefung()
        {
            // WorkerReportsProgress must be true, or every ReportProgress call in
            // PasseFortschrittAn and FuehreDatenintegritaetTestDurch throws.
            _hintergrundArbeiterPruefung = new BackgroundWorker { WorkerReportsProgress = true };
            _hintergrundArbeiterPruefung.DoWork += HintergrundArbeiterStartePruefung;
            _hintergrundArbeiterPruefung.ProgressChanged += HintergrundArbeiterAendereStatusPruefung;
            _hintergrundArbeiterPruefung.RunWorkerCompleted += HintergrundArbeiterPruefungIstBeendet;
        }

        /// <summary>
        /// Exactly one of three outcomes applies: an exception from DoWork, a run after a
        /// successful index reorganization, or an index reorganization failure. Each outcome except
        /// a fully successful run leaves AnzahlInkonsistenzen null.
        /// </summary>
        private void HintergrundArbeiterPruefungIstBeendet(object sender, RunWorkerCompletedEventArgs e)
        {
            SichtbarkeitStatus = Visibility.Hidden;

            if (e.Error != null)
            {
                Fehlermeldungen.meldungNormal(e.Error);
                MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbDatenintegritaetPruefungFehler"), SprachDateien.ladeZeichenKetten("Datenintegrität"));
                AnzahlInkonsistenzen = null;
            }
            else if (_erfolgIndexreorganisation)
            {
                // A single failed check turns the whole run into an error, even if other checks
                // found records.
                if (_lstPruefungen.Where(x => !x.IstErfolgreich).ToList().Count > 0)
                {
                    MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbDatenintegritaetPruefungFehler"), SprachDateien.ladeZeichenKetten("Datenintegrität"));
                    AnzahlInkonsistenzen = null;
                }
                else
                {
                    MeldungInformation.meldung(SprachDateien.ladeZeichenKetten("wbDatenintegritaetPruefungAbgeschlossen"), SprachDateien.ladeZeichenKetten("Datenintegrität"));
                    // Counts checks with findings, not records. For example, two checks with
                    // findings give 2, however many records each holds.
                    AnzahlInkonsistenzen = ListeErgebnis.Count;
                }
            }
            else
            {
                MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbIndexreorganisationFehler") + "\r\n" + SprachDateien.ladeZeichenKetten("wbDatenintegritaetPruefungAbgebrochen"), SprachDateien.ladeZeichenKetten("Datenintegrität"));
                AnzahlInkonsistenzen = null;
            }

            // Reset here, not in DoWork, so the commands stay blocked until the results have been
            // shown.
            _laeuftPruefung = false;
            Application.Current.MainWindow.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Runs off the UI thread. An exception thrown here reaches the completion handler as
        /// e.Error.
        /// </summary>
        private void HintergrundArbeiterStartePruefung(object sender, DoWorkEventArgs e)
        {
            _laeuftPruefung = true;
            _anzahlPruefungen = _lstPruefungen.Count + 1; // Anzahl Prüfungen + Indexreorganisation
            SichtbarkeitStatus = Visibility.Visible;
            _zaehlerPruefung = 0;

            FuehreIndexreorganisationDurch();

            // On failure the checks and the log are skipped, so the previous result list and log
            // text remain.
            if (!_erfolgIndexreorganisation) return;

            _startzeitPruefung = DateTime.Now;

            FuehreDatenintegritaetTestDurch();

            _endzeitPruefung = DateTime.Now;
            BereiteErgebnislisteAuf();
            ErstelleProtokollPruefung();
        }

        private void HintergrundArbeiterAendereStatusPruefung(object sender, ProgressChangedEventArgs e)
        {
            // ProgressChanged is raised on the thread that started the worker, so the bound
            // properties are updated there.
            FortschrittPruefung = e.ProgressPercentage;
            StatusPruefung = (string)e.UserState;
        }

        private void FuehreIndexreorganisationDurch()
        {
            PasseFortschrittAn(SprachDateien.ladeZeichenKetten("wbIndexreorganisation"));
            // The cast throws if the procedure does not return a bool; in DoWork that surfaces as
            // e.Error.
            _erfolgIndexreorganisation = (bool)AufrufProzedur.rufeProzedurAuf("indexreorganisation", "indexreorganisationOhneSensordaten");
        }

        private void PasseFortschrittAn(string text)
        {
            // The counter is increased before reporting, so each report counts the step that is
            // just starting.
            _zaehlerPruefung++;
            _hintergrundArbeiterPruefung.ReportProgress(BerechneFortschritt(), text);
        }
        private int BerechneFortschritt()
        {
            // The cast to double avoids integer division. For example, 3 of 8 steps gives 0.375 *
            // 100 = 37.5, truncated to 37.
            return (int)((double)_zaehlerPruefung / _anzahlPruefungen * 100);
        }
        /// <summary>
        /// Writes the heading, the start and end dates, and a separator; used for the check log,
        /// where both times are known.
        /// </summary>
        private Protokoll starteProtokoll(string ueberschrift, DateTime start, DateTime ende, string wbSchluesselStart, string wbSchluesselEnde)
        {
            var protokoll = new Protokoll();
            protokoll.FuegeZeileHinzu(ueberschrift);
            protokoll.FuegeDatumHinzu(wbSchluesselStart, start, " - ");
            protokoll.FuegeDatumHinzu(wbSchluesselEnde, ende, " - ");
            protokoll.FuegeTrennerHinzu();
            return protokoll;
        }
        /// <summary>
        /// Start-only variant; the cleanup log appends its end date after its content.
        /// </summary>
        private Protokoll starteProtokoll(string ueberschrift, DateTime start, string wbSchluesselStart)
        {
            var protokoll = new Protokoll();
            protokoll.FuegeZeileHinzu(ueberschrift);
            protokoll.FuegeDatumHinzu(wbSchluesselStart, start, " - ");
            protokoll.FuegeTrennerHinzu();
            return protokoll;
        }
        /// <summary>
        /// Each check gets its heading, its own log text, the word for none when it succeeded
        /// without records, and a separator.
        /// </summary>
        private void ErstelleProtokollPruefung()
        {
            _protokollPruefung = starteProtokoll(SprachDateien.ladeZeichenKetten("wbDatenintegritaet"), _startzeitPruefung, _endzeitPruefung, "wbPruefungGestartet", "wbPruefungBeendet");

            foreach (var pruefung in _lstPruefungen)
            {
                _protokollPruefung.FuegeZeileHinzu(pruefung.TextZwischenueberschrift + @": ");
                _protokollPruefung.FuegeZeileHinzu(pruefung.ProtokollPruefung.HoleProtokollTrim());

                if (pruefung.IstErfolgreich && pruefung.ListeDatensaetze.Count == 0)
                {
                    _protokollPruefung.FuegeZeileHinzu(SprachDateien.ladeZeichenKetten("wbKeine"));
                }
                _protokollPruefung.FuegeTrennerHinzu();
            }

            ProtokollTextPruefung = _protokollPruefung.HoleProtokollTrim();
        }
        /// <summary>
        /// The heading names the cleaned-up check. The end date is added last, after the check's
        /// own cleanup log.
        /// </summary>
        private void ErstelleProtokollBereinigung(IPruefung objektBereinigung)
        {
            var ueberschrift = $"{SprachDateien.ladeZeichenKetten("wbDatenintegritaet")} - {SprachDateien.ladeZeichenKetten("wbBereinigung")}: {objektBereinigung.TextZwischenueberschrift}";

            _protokollBereinigung = starteProtokoll(ueberschrift, _startzeitBereinigung, "wbBereinigungGestartet");

            _protokollBereinigung.FuegeZeileHinzu(objektBereinigung.ProtokollBereinigung.HoleProtokollTrim());
            _protokollBereinigung.FuegeTrennerHinzu();
            _protokollBereinigung.FuegeDatumHinzu("wbBereinigungBeendet", _endzeitBereinigung, " - ");
        }

        /// <summary>
        /// Cancelling input closes the whole module.
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            schliesseModul();
        }
        #endregion
    }
}
