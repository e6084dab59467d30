/*
 * Edits and runs the watchdog settings: whether the check is switched on, the rule definitions
 * grouped by category, and an optional day window for a check over all patients. The constructor
 * loads the lists and the stored switch, opens a duplex service client whose callbacks arrive in
 * sendeWatchdogNachricht, and wires a BackgroundWorker whose progress and completion drive the
 * status properties the view binds to. The check command asks for confirmation, saves the
 * settings, loads the recorded patients, keeps those breaking a rule and hands them to the output
 * module as a print preview. The shared _laeuftPruefung flag keeps the command disabled while a
 * check runs. Saving writes the switch to the registry and the application properties and stores
 * the flattened definitions; cancelling closes the module only after the user confirms.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Druck.EreignisAnhaeufung;
using QuaroVio.Client.Systemmenue.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Watchdog;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Proxy.Funktionen;
using Prism.Events;
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace QuaroVio.Client.Systemmenue.ViewModels
{
    /// <summary>
    /// With UseSynchronizationContext set to false, WCF does not post callbacks to the UI
    /// synchronization context, so they can arrive on another thread. That is why
    /// sendeWatchdogNachricht and the progress handler go through the captured dispatcher before
    /// they touch bound properties.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]

    public class VmWatchdog : VmEingabeSystemeinstellungBasis, QuaroVioWatchdogServerCallback
    {
        /// <summary>
        /// The duplex client is created once in the constructor with this instance as its callback
        /// target, and it is used both for the subscription and for the data preparation calls in
        /// the worker.
        /// </summary>
        private QuaroVioWatchdogServerClient _watchdogClient;
        private InstanceContext _watchdogKontext;
        private readonly BackgroundWorker _watchdogArbeiter;
        /// <summary>
        /// Captured in the constructor, so it belongs to the thread that built the view model.
        /// Server callbacks use it to run their updates on that thread.
        /// </summary>
        private Dispatcher _dispatcher;
        /// <summary>
        /// This is true while a check is running. kannPruefungGestartetWerden reads it, and
        /// pruefeAlle and the worker's completion handler set it back to false.
        /// </summary>
        private Boolean _laeuftPruefung;

        /// <summary>
        /// The list is loaded once and never replaced. Edits made to the definitions inside its
        /// categories are what speichereWatchdog persists through ladeListeDefinitionen.
        /// </summary>
        private readonly WatchdogKategorieListe _lstKategorien;
        public WatchdogKategorieListe lstKategorien
        {
            get
            {
                return _lstKategorien;
            }
        }

        private readonly JaNeinListe _jaNein;
        public JaNeinListe jaNein
        {
            get
            {
                return _jaNein;
            }
        }

        private int _sucheAbstandTageAnzahl;
        public Int32 sucheAbstandTageAnzahl
        {
            get
            {
                return _sucheAbstandTageAnzahl;
            }
            set
            {
                _sucheAbstandTageAnzahl = value;
                HinweisEigenschaftGeaendert("sucheAbstandTageAnzahl");
            }
        }

        private Boolean _sucheAbstandTage;
        public Boolean sucheAbstandTage
        {
            get
            {
                return _sucheAbstandTage;
            }
            set
            {
                _sucheAbstandTage = value;

                HinweisEigenschaftGeaendert("sucheAbstandTage");

                // Turning the day window off also resets the day count to 0 through its property,
                // so the view is notified of both values and no stale count is left behind.
                if (value == false)
                {
                    sucheAbstandTageAnzahl = 0;
                }
            }
        }


        private Boolean _watchdogpruefungAktiviert;
        public Boolean watchdogpruefungAktiviert
        {
            get
            {
                return _watchdogpruefungAktiviert;
            }
            set
            {
                _watchdogpruefungAktiviert = value;

                HinweisEigenschaftGeaendert("watchdogpruefungAktiviert");
            }
        }


        private Visibility _sichtbarkeitStatus;
        public Visibility sichtbarkeitStatus
        {
            get
            {
                return _sichtbarkeitStatus;
            }
            set
            {
                _sichtbarkeitStatus = value;
                HinweisEigenschaftGeaendert("sichtbarkeitStatus");
            }
        }

        private Double _fortschrittProzent;
        public Double fortschrittProzent
        {
            get
            {
                return _fortschrittProzent;
            }
            set
            {
                _fortschrittProzent = value;
                HinweisEigenschaftGeaendert("fortschrittProzent");
            }
        }

        private String _fortschrittPatienten;
        public String fortschrittPatienten
        {
            get
            {
                return _fortschrittPatienten;
            }
            set
            {
                _fortschrittPatienten = value;
                HinweisEigenschaftGeaendert("fortschrittPatienten");
            }
        }

        private String _ergebnisVorherigeAuswertung;
        public String ergebnisVorherigeAuswertung
        {
            get
            {
                return _ergebnisVorherigeAuswertung;
            }
            set
            {
                _ergebnisVorherigeAuswertung = value;

                HinweisEigenschaftGeaendert("ergebnisVorherigeAuswertung");
            }
        }

        private RelayCommand _kommandoPruefeAlle;
        public RelayCommand
        kommandoPruefeAlle
        {
            get
            {
                if (_kommandoPruefeAlle == null)
                {
                    // The command is created on first access. Its can-execute test is
                    // kannPruefungGestartetWerden, so the command is unavailable while
                    // _laeuftPruefung is set.
                    _kommandoPruefeAlle = new RelayCommand(pruefeAlle, kannPruefungGestartetWerden);
                }
                return _kommandoPruefeAlle;
            }
        }

        //-----------------------------------------------------------------------------------

        public VmWatchdog()
        {

            _lstKategorien = WatchdogKategorie.ladeListe();
            _jaNein = JaNein.ladeListe();

            // The stored registry value is converted to a bool, with false given as the fallback
            // argument. The field is set directly here, so no change notification is raised during
            // construction.
            _watchdogpruefungAktiviert = Umrechner.stringToBool(Registry.registryHoleWert("watchdog", false));

            _sichtbarkeitStatus = Visibility.Hidden;

            // Subscribes the base class handler merkeVorherigesViewModel to view model events
            // published through the shared Prism event aggregator.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(
                  merkeVorherigesViewModel);

            eigenesMenue = "MnWatchdog";
            eigenerArbeitsbereich = "FrmWatchdog";

            //---------------------------------------------
            _watchdogKontext = new InstanceContext(this);
            _watchdogClient = new QuaroVioWatchdogServerClient(_watchdogKontext);

            // The device signature is taken from the application properties and cast. If the
            // stored object has a different type, the cast throws here and construction fails.
            _watchdogClient.setzePfadSignatur((QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]);

            _watchdogArbeiter = new BackgroundWorker();
            // This must be true, otherwise BackgroundWorker.ReportProgress throws an
            // InvalidOperationException when the progress callback calls it.
            _watchdogArbeiter.WorkerReportsProgress = true;
            _watchdogArbeiter.DoWork += watchdogArbeiterStarteArbeit;
            _watchdogArbeiter.ProgressChanged += watchdogArbeiterFortschrittsAenderung;
            _watchdogArbeiter.RunWorkerCompleted += watchdogArbeiterBeendeArbeit;

            // Registers this instance with the server for watchdog messages. From this point,
            // callbacks can reach sendeWatchdogNachricht.
            _watchdogClient.watchdogAbbonieren();

            _dispatcher = Dispatcher.CurrentDispatcher;

            ladeViewModelNeu();
        }



        private void pruefeAlle()
        {
            // If the user answers anything other than Yes, the method returns before the flag is
            // set and before anything is saved.
            if (MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungWatchdogPruefungAllePatienten"), MessageBoxButton.YesNo, MessageBoxResult.Yes).Equals(MessageBoxResult.Yes) == false)
            {
                return;
            }

            // Disables the check command through kannPruefungGestartetWerden. The flag is reset
            // when pruefeAlle ends, through any return or an exception, since pruefeAlle does not
            // start the worker.
            _laeuftPruefung = true;
            try
            {

            Mouse.SetCursor(Cursors.Wait);
            // The current settings are saved before the patients are loaded, so the check runs
            // against the switch and definitions shown on screen and not against older stored
            // ones.
            speichereWatchdog();

            Int32 abstandTage = 0;
            String abstandTageDatum = "";
            DateTime? abstandTageDatumNeu = null;
            if (sucheAbstandTage == true)
            {
                abstandTage = sucheAbstandTageAnzahl;
                // Example: with the window on and a count of 7, the cutoff is the current moment
                // minus 7 days, and its short date string in the current culture is used only in
                // the message. With the window off, null is passed to ladeDaten.
                abstandTageDatumNeu = DateTime.Now.AddDays(abstandTage * -1);
                abstandTageDatum = ((DateTime)abstandTageDatumNeu).ToShortDateString();
            }

            PatientListe lstErfasst = WatchdogPruefungPatient.ladeDaten(abstandTageDatumNeu);
            // This line is only reached if ladeDaten returns. If it throws, the exception
            // propagates after the finally block clears the flag.
            Mouse.SetCursor(Cursors.Hand);

            // An empty result ends the check with an information message. The window-specific
            // message inserts the cutoff date into the localized text.
            if (lstErfasst.Count == 0)
            {
                if (sucheAbstandTage == true)
                {
                    MeldungInformation.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungUntersuchungKeineErfasstZeitraum", new Object[] { abstandTageDatum }), SprachDateien.ladeZeichenKetten("wbWatchdogPruefungUnnoetig"));
                }
                else
                {
                    MeldungInformation.meldung(SprachDateien.ladeZeichenKetten("wbMeldungUntersuchungKeineErfasst"), SprachDateien.ladeZeichenKetten("wbWatchdogPruefungUnnoetig"));
                }
                return;
            }

            // Only the patients returned by this filter are reported. An empty result gives a
            // completed message instead of a report.
            PatientListe lstRegelnVerletzt = lstErfasst.filtereWatchdogRegelnVerletzt();

            if (lstRegelnVerletzt.Count == 0)
            {
                MeldungInformation.meldung(SprachDateien.ladeZeichenKetten("wbWatchdogKeineRegelnVerletzt"), SprachDateien.ladeZeichenKetten("wbWatchdogPruefungBeendet"));
                return;
            }

            zeigeBericht(lstRegelnVerletzt);
            }
            finally
            {
                _laeuftPruefung = false;
            }
        }

        private Boolean kannPruefungGestartetWerden()
        {
            return (_laeuftPruefung == false);
        }


        private void watchdogArbeiterStarteArbeit(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The argument passed to the worker must be an AustauschWatchdogAufgabe.
                // Preparation is started with its reference date and then its overview is
                // requested from the same client.
                QuaroVio.Allgemein.Austausch.AustauschWatchdogAufgabe argument = (QuaroVio.Allgemein.Austausch.AustauschWatchdogAufgabe)e.Argument;
                _watchdogClient.starteDatenaufbereitung(argument.datumBezugBerechnung);
                _watchdogClient.ueberblickDatenaufbereitung();
            }
            catch (Exception exc)
            {
                // Exceptions are reported here and not rethrown, so the completion handler still
                // runs and resets the status display and the flag.
                Fehlermeldungen.meldungNormal(exc);
            }
        }

        private void watchdogArbeiterBeendeArbeit(object sender, RunWorkerCompletedEventArgs e)
        {
            // When the worker was started from the UI thread, BackgroundWorker raises this handler
            // on that thread. It hides the status area, clears both progress values and enables
            // the check command again.
            sichtbarkeitStatus = Visibility.Hidden;
            fortschrittPatienten = "";
            fortschrittProzent = 0;
            _laeuftPruefung = false;
        }

        private void watchdogArbeiterFortschrittsAenderung(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                _dispatcher.BeginInvoke((Action)(() =>
                {
                    // The percentage is set through the dispatcher, so the bound progress value is
                    // always changed on the dispatcher's thread.
                    fortschrittProzent = (Int32)e.ProgressPercentage;
                }));
            }
            catch (Exception exc)
            {
                Fehlermeldungen.meldungNormal(exc);
            }
        }



        /// <summary>
        /// The definitions of every category are flattened into one list in category order. A
        /// definition held by two categories appears twice, and no categories give an empty list.
        /// </summary>
        public WatchdogDefinitionVFPListe ladeListeDefinitionen(WatchdogKategorieListe lstKategorien)
        {
            WatchdogDefinitionVFPListe lstDefinitionen = new WatchdogDefinitionVFPListe();

            foreach (WatchdogKategorie kategorie in lstKategorien)
            {
                foreach (WatchdogDefinitionVFP definition in kategorie.lstWatchdogDefinitionen)
                {
                    lstDefinitionen.Add(definition);
                }
            }

            return lstDefinitionen;
        }

        private void zeigeBericht(PatientListe lstRegelnVerletzt)
        {
            try
            {
                // The report opens as a preview with one copy and contains the violating patients.
                // Failures are shown to the user and logged, not rethrown into pruefeAlle.
                WatchdogAuswahl druckAuswahl = new WatchdogAuswahl();
                druckAuswahl.patienten = lstRegelnVerletzt;
                druckAuswahl.vorschau = true;
                druckAuswahl.anzahlAusdruck = 1;
                rufeAusgabenAuf(druckAuswahl);
            }
            catch (Exception exc)
            {
                BenachrichtigungFehler.meldung(exc);
                Fehlermeldungen.meldungNormal(exc);
            }
        }

        private void rufeAusgabenAuf(DruckAuswahlBasis druckAuswahl)
        {
            // Hands the print selection to the output module through the base class's generic
            // module call.
            RufeAnderesModulAufGenerisch(new CmdZeigeModulAusgabe(), druckAuswahl);
        }



        private void speichereWatchdog()
        {
            // This runs before any value is read, ahead of the registry write and the definition
            // save.
            verschiebeFokus();

            Registry.registrySpeichereWert("watchdog", watchdogpruefungAktiviert);

            WatchdogDefinitionVFP.speichereWatchdog(ladeListeDefinitionen(lstKategorien));

            // The application property is refreshed by reading the value back from the registry
            // and not from the field, so other parts see what was actually stored.
            Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.watchdog] = Umrechner.stringToBool(Registry.registryHoleWert("watchdog", false));
        }

        /// <summary>
        /// The module closes only if saving succeeds. On an exception the error is shown and
        /// logged, the module stays open, and the cursor is reset in both cases.
        /// </summary>
        protected override void datenSpeichern()
        {
            Mouse.SetCursor(Cursors.Wait);

            try
            {
                speichereWatchdog();

                schliesseModul();
            }
            catch (Exception exc)
            {
                BenachrichtigungFehler.meldung(exc);
                Fehlermeldungen.meldungNormal(exc);
            }
            Mouse.SetCursor(Cursors.Arrow);
        }

        //-----------------------------------------------------------------------------------
        public override void ladeViewModelNeu()
        {

        }

        protected override void eingabeAbbrechen()
        {
            // Closes without saving only when the user confirms with Yes. Any other answer keeps
            // the module open with its edits.
            if (MeldungFrage.frageAbbruchDateneingabe().Equals(MessageBoxResult.Yes) == true)
            {
                schliesseModul();
            }
        }
        //----------------------------------------------------------------------
        // CallBack Funktion
        public void sendeWatchdogNachricht(QuaroVio.Allgemein.Austausch.AustauschWatchdogBenachrichtigung nachricht)
        {
            try
            {
                // The callback work is queued on the captured dispatcher, which is needed because
                // of the callback behavior setting on the class. A percentage message is passed on
                // through the worker's ReportProgress, and a patient message replaces the counter
                // text. Other message kinds are ignored.
                _dispatcher.BeginInvoke((Action)(() =>
                {
                    switch (nachricht.nachrichtArt)
                    {
                        case AuflistungenWatchdog.artNachricht.angabeProzent:
                            _watchdogArbeiter.ReportProgress(Convert.ToInt32(nachricht.fortschritt));
                            break;

                        case AuflistungenWatchdog.artNachricht.angabePatienten:
                            // Example: a patient count of 120 becomes "120" followed by a space
                            // and the localized plural record word.
                            fortschrittPatienten = nachricht.fortschrittPatienten + " " + SprachDateien.ladeZeichenKetten("wbDatensatzMehrzahl");
                            break;
                        default:
                            break;
                    }
                }));
            }
            catch (Exception exc)
            {
                Fehlermeldungen.meldungNormal(exc);
            }
        }
    }
}
