/*
 * Main window of the client. On construction it starts a background worker that signs in to a
 * server through a duplex service client, and the server's callbacks to this window report
 * progress text or a failure. After sign-in, back on the UI thread, it runs an internal backup and
 * a periodic start-of-run backup, and may show password-complexity results. Closing asks for
 * confirmation unless an application property switches the question off, then reruns the same
 * worker with false to do an end-of-run backup and sign off, pumping messages until it finishes.
 * Sign-off relies on the client created during sign-in, and the server and application are stopped
 * after the window has closed.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Ausnahmen;
using Strukturen = QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Sonstige;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Konstanten;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Client.DialogFenster.ViewModels.Eingabe;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Proxy;
using QuaroVio.Konstanten;
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace QuaroVio.Client.Ansichten
{
    /// <summary>
    /// Interaktionslogik für Hauptfenster.xaml
    /// </summary>
    public partial class Hauptfenster : Window, QuaroVioServerDiensteCallback, QuaroVioAnmeldeServerCallback
    {
        /// <summary>
        /// Wraps this window so the server's callbacks are delivered to its callback methods; it is
        /// handed to the sign-in client.
        /// </summary>
        private InstanceContext _kontextHauptfenster;
        /// <summary>
        /// One worker serves both directions: argument true signs in, false signs off. DoWork
        /// copies the argument into Result so the completed handler knows which one ran.
        /// </summary>
        private readonly BackgroundWorker _verschluesselungArbeiter;

        /// <summary>
        /// Created on the worker thread in anmeldungServer and reused by clientAbmelden, so
        /// sign-off depends on a prior sign-in.
        /// </summary>
        private QuaroVioAnmeldeServerClient _anmeldeClient;

        #region Initialisierung TextBlock Ausgabe für verarbeitete Datei
        public Hauptfenster(StartupEventArgs uebergabeparameter)
        {
            // Must exist before the worker starts, because anmeldungServer passes it to the
            // sign-in client.
            _kontextHauptfenster = new InstanceContext(this);

            InitializeComponent();

            // Popup des Zeitstrahls: Vorlage VlgZeitstrahl aus Styles/Vorlagen/Zeitstrahl.xaml der Assembly des Zeitstrahls
            cntntcntrlPopup.Template = SprachDateien.ladeRessource<ControlTemplate>(Sonstige.SCHLUESSELCONTROLTEMPLATEZEITSTRAHL,
                new Uri("/" + AssemblyNamen.NAMEASSEMBLYZEITSTRAHL + Namensraeume.NAMESPACEVORLAGEN + Sonstige.BEZEICHNUNGDATEIZEITSTRAHL, UriKind.Relative));

            // Progress reporting is required because the normal callback calls ReportProgress.
            // Cancellation is enabled for CancelAsync in the error callback.
            _verschluesselungArbeiter = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            _verschluesselungArbeiter.DoWork += _verschluesselungArbeiter_DoWork;
            _verschluesselungArbeiter.RunWorkerCompleted += _verschluesselungArbeiter_RunWorkerCompleted;
            _verschluesselungArbeiter.ProgressChanged += _verschluesselungArbeiter_ProgressChanged;
            // Any exception while starting the worker is shown as a message instead of escaping
            // the constructor.
            try
            {
                // Hier wird übergeben das eine Anmeldung am Server erfolgen soll
                _verschluesselungArbeiter.RunWorkerAsync(true);
            }
            catch (Exception e)
            {
                Fehlermeldungen.meldungNormal(e);
            }

        }

        /// <summary>
        /// UserState carries the notification text passed to ReportProgress by the server callback.
        /// </summary>
        private void _verschluesselungArbeiter_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // The text is inserted into the language string "wbMeldungDateiBearbeiten".
                txtblckVerarbeiteteDatei.Text = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDateiBearbeiten", new object[] { e.UserState });
            }));
        }

        private void _verschluesselungArbeiter_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is not read when Error is set, because reading it would rethrow the worker's
            // exception. Only the overlay is hidden.
            if (e.Error != null)
            {
                rctBeschaeftigt.Visibility = Visibility.Collapsed;
                Fehlermeldungen.meldungNormal(e.Error);
                return;
            }
            // True after sign-in and false after sign-off, as echoed by DoWork.
            bool anmeldung = (bool)e.Result;
            Dispatcher.Invoke(new Action(() =>
            {
                if (anmeldung)
                {
                    // The internal backup runs before the periodic start backup, while the busy
                    // overlay is still visible.
                    PruefeUndErstelleSicherungIntern();
                    PruefeUndErstelleSicherung(AuflistungenAllgemein.StartEnde.Start);
                }
                rctBeschaeftigt.Visibility = Visibility.Collapsed;
                // Forces the collapsed overlay to render before a possibly modal password dialog
                // opens.
                Refresh(rctBeschaeftigt);
                if (anmeldung)
                {
                    // A missing property yields null, so the complexity display is shown only when
                    // a result list was stored.
                    var anzeigeKomplexitaetPasswort = (System.Collections.Generic.IEnumerable<Tuple<bool, string>>)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.pruefungenKomplexitaetPasswort];
                    if (anzeigeKomplexitaetPasswort != null)
                    {
                        AufrufAnzeigeKomplexitaetPasswort.RufeAnzeigeKomplexitaetPasswortAuf(anzeigeKomplexitaetPasswort);
                    }
                }
            }));
        }

        /// <summary>
        /// Invoking an empty delegate at ApplicationIdle priority returns only after all
        /// higher-priority work, including rendering, has been processed. This makes pending visual
        /// changes appear at once.
        /// </summary>
        private void Refresh(DependencyObject obj)
        {
            obj.Dispatcher.Invoke(DispatcherPriority.ApplicationIdle, new NoArgDelegate(() => { }));
        }
        #endregion

        private delegate void NoArgDelegate();

        #region Background worker Verschlüsselung durchführen und Beenden der Anwendung überwachen
        /// <summary>
        /// Runs on the worker thread. UI work is marshalled with a synchronous Invoke, so the
        /// end-of-run backup finishes before sign-off starts.
        /// </summary>
        private void _verschluesselungArbeiter_DoWork(object sender, DoWorkEventArgs e)
        {
            bool anmeldung = (bool)e.Argument;
            Dispatcher.Invoke(new Action(() =>
            {
                // Stelle Beschäftigt Anzeige in den Vordergrund
                rctBeschaeftigt.Visibility = Visibility.Visible;
                Refresh(rctBeschaeftigt);
                if (!anmeldung)
                {
                    // Erzeuge Datensicherung falls erforderlich vor dem Beenden
                    PruefeUndErstelleSicherung(AuflistungenAllgemein.StartEnde.Ende);
                }
            }));
            e.Result = anmeldung;

            // Hier wird die Passwortüberprüfung bzw das Erfassen neuer Passwörter in 
            // den Arbeitsthread gelegt da hier auch die Initalisierung der verschl.
            // Datenbank sowie das Einschalten der Überwachung der SafeKeep Datenbank
            // geschieht. Außerdem sind so mit den entsprechenden Meldungsfenstern eine
            // ausreichende optische Rückmeldung, dass die Anwendung noch normal ausgeführt wird.
            if (anmeldung)
            {
                // Anmelden an Ablageserver
                anmeldungServer();
            }
            else
            {
                // Abmelden vom Ablageserver
                clientAbmelden();
            }
        }

        /// <summary>
        /// Closing handler. Without the property, a confirmation is shown with No as the default,
        /// and any answer other than Yes cancels the close.
        /// </summary>
        private void beimSchliessenHauptfenster(object sender, CancelEventArgs e)
        {
            // When the quit question is switched off, sign-off runs at once.
            if (Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.abfrageAusschalten] == null)
            {
                if (!MeldungFrage.meldungFrage(SprachDateien.ladeZeichenKetten("wbMeldungBeendenDPV"),
                                            SprachDateien.ladeZeichenKetten("wbProgrammBeenden"),
                                            MessageBoxResult.No).Equals(MessageBoxResult.Yes))
                {
                    e.Cancel = true;
                }
                else
                {
                    // Sign-off runs synchronously inside this handler, so the window closes only
                    // after the worker has finished.
                    abmeldungHinterGrund();
                    e.Cancel = false;
                }
            }
            else
            {
                abmeldungHinterGrund();
            }

        }

        /// <summary>
        /// The module view model first releases its record lock and cleans up. This step is skipped
        /// when DataContext is another type.
        /// </summary>
        private void abmeldungHinterGrund()
        {
            // Entferne die Datensatzsperre und räume das Modul auf
            if (DataContext is VmModulBasis viewModelModul)
            {
                viewModelModul.entferneDatensatzSperre();
                viewModelModul.aufraeumarbeiten();
            }

            // Wird am Server gerade noch Arbeit verrichtet, ist der Background worker busy
            // und es wird keine weitere Abmeldung gestartet.
            if (_verschluesselungArbeiter.IsBusy)
            {
            }
            else
            {
                // Text im grauen Kasten leeren
                setzeTextGrauerKasten(string.Empty);

                // The overlay is made visible before the worker starts; DoWork shows it again and
                // refreshes it.
                rctBeschaeftigt.Visibility = Visibility.Visible;

                // The loop keeps this thread processing messages every 250 ms. This lets the
                // worker's Dispatcher.Invoke and its completion be delivered here while this
                // method waits; without it both would stall.
                _verschluesselungArbeiter.RunWorkerAsync(false);
                while (_verschluesselungArbeiter.IsBusy)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(250);
                }
            }

        }

        /// <summary>
        /// Closed handler; it runs only when Closing was not cancelled.
        /// </summary>
        private void nachSchliessenHauptfenster(object sender, EventArgs e)
        {
            beendeDPV();
        }
        #endregion

        #region : Anmelden/Abmelden an den Ablageserver
        /// <summary>
        /// Called on the worker thread. While clientAnmelden runs, server notifications arrive
        /// through the instance context.
        /// </summary>
        private void anmeldungServer()
        {
            // Anmelden an Ablageserver
            _anmeldeClient = new QuaroVioAnmeldeServerClient(_kontextHauptfenster);
            _anmeldeClient.clientAnmelden(erstelleDPVBenutzer());
        }

        private void clientAbmelden()
        {
            // Uses the client stored by anmeldungServer.
            _anmeldeClient.clientAbmelden(erstelleDPVBenutzer());
        }

        #region Erstelle DPV-Benutzer
        /// <summary>
        /// Builds the user from stored application properties plus the machine name and OS account
        /// name. A missing id property makes the Guid unboxing throw.
        /// </summary>
        private DPVBenutzer erstelleDPVBenutzer()
        {
            Guid computerGuid = (Guid)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.idAnwendung];

            Strukturen.Signatur _signatur = (Strukturen.Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];
            string maschinenName = Environment.MachineName;
            string computer = Environment.UserName;
            string benutzer = ((Anwender)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.anwender]).benutzername;

            return new DPVBenutzer(_signatur, benutzer, computer, maschinenName, computerGuid);

        }
        #endregion
        #endregion

        #region Prüfung ob Datenbanksicherung automatisch erstellt werden soll
        /// <summary>
        /// AufrufDatensicherung decides for start or end. Only the automatic and manual kinds lead
        /// to a backup; any other result does nothing.
        /// </summary>
        private void PruefeUndErstelleSicherung(AuflistungenAllgemein.StartEnde startEnde)
        {
            AuflistungenDatensicherung.artPeriodischeSicherung periodischeSicherung = AufrufDatensicherung.SollPeriodischeSicherungErstelltWerden(startEnde);
            if (periodischeSicherung == AuflistungenDatensicherung.artPeriodischeSicherung.sicherungAutomatisch ||
                periodischeSicherung == AuflistungenDatensicherung.artPeriodischeSicherung.sicherungManuell)
            {
                // Only sicherungAutomatisch shows the target path beforehand, then clears the text
                // and reloads the view model afterwards.
                if (periodischeSicherung == AuflistungenDatensicherung.artPeriodischeSicherung.sicherungAutomatisch)
                {
                    // Passing Server shows the target label without the server suffix.
                    setzeTextDatensicherung(Diction.ladeDaten().PfadDatensicherungAutomatisch, AuflistungenAllgemein.ServerClient.Server);
                }

                AufrufDatensicherung.ErstellePeriodischeSicherung(periodischeSicherung);

                // Nach dem Update auf der View muss der Text wieder weg
                // Hier muss nichts Upgedated werden da keine Beobachter von Änderungen an Datenbankobjekten auf SysDatensicherung
                // vorhanden sind
                if (periodischeSicherung == AuflistungenDatensicherung.artPeriodischeSicherung.sicherungAutomatisch)
                {
                    setzeTextGrauerKasten(string.Empty);

                    // Reloads only when DataContext is a VmAufrufModulBasis.
                    if (DataContext is VmAufrufModulBasis viewModel)
                    {
                        viewModel.ladeViewModelNeu();
                    }
                }
            }
        }

        /// <summary>
        /// Needs both the configuration flag and the server check. Passing Client adds the server
        /// suffix to the label.
        /// </summary>
        private void PruefeUndErstelleSicherungIntern()
        {
            if (Diction.ladeDaten().automatischeDatensicherungDataOldAktiv)
            {
                Strukturen.Signatur _signatur = (Strukturen.Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];
                // Nur aufrufen wenn benötigt. Verursacht regen Datenverkehr und braucht Zeit...
                if (ServerStatisch.PruefeErstellungInterneDatensicherung(_signatur))
                {
                    setzeTextDatensicherung(ServerStatisch.funktionenClient.HoleVerzeichnisDatensicherungIntern(), AuflistungenAllgemein.ServerClient.Client);
                    ServerStatisch.starteInterneSicherung(_signatur);
                }
            }
        }

        /// <summary>
        /// Ausgabe Grauer Kasten am unteren Rand
        /// </summary>
        /// <param name="pfad"></param>
        /// <param name="serverClient"></param>
        private void setzeTextDatensicherung(string pfad, AuflistungenAllgemein.ServerClient serverClient)
        {
            string text = SprachDateien.ladeZeichenKetten("wbDatensicherungWirdErstellt");

            // For Client the label becomes label + " (" + wbDPVServer text + ")"; for Server it is
            // the label alone. The shown text is then "text", a blank line, "label:", and the path
            // on its own line.
            string zielPfad = SprachDateien.ladeZeichenKetten("wbZielpfad") +
                                    (serverClient == AuflistungenAllgemein.ServerClient.Client ? $" ({SprachDateien.ladeZeichenKetten("wbDPVServer")})" : string.Empty);

            setzeTextGrauerKasten($"{text}\r\n\r\n{zielPfad}:\r\n{pfad}");

        }
        #endregion

        #region Ausgabe Grauer Kasten und Update View
        /// <summary>
        /// Text im grauen Kasten ändern
        /// </summary>
        /// <param name="text"></param>
        private void setzeTextGrauerKasten(string text)
        {
            // Refreshing paints the text immediately, even while the UI thread stays busy with the
            // backup that follows.
            txtblckVerarbeiteteDatei.Text = text;
            Refresh(txtblckVerarbeiteteDatei);
        }
        #endregion

        #region DPV beenden
        /// <summary>
        /// Beenden der DPV nach Abmeldung am Server, Verschlüsselung und Schließen der DB Connections
        /// </summary>
        private void beendeDPV()
        {
            // Beenden der DPV
            ServerStatisch.beendeServer();

            // The server side is stopped first, then the application is ended.
            DPVEnde.beendeDPV();
        }
        #endregion

        #region Implementation QuaroVioAnmeldeServerCallback
        /// <summary>
        /// Callback von Anmeldeserver
        /// </summary>
        /// <param name="benachrichtigung"></param>
        public void uebermittleAktuellVerarbeiteteDatei(QuaroVio.Allgemein.Austausch.AustauschAnmeldungBenachrichtigung benachrichtigung)
        {
            // Server callback. Normal messages are routed through ReportProgress so the text
            // reaches the UI thread; other message kinds are ignored.
            switch (benachrichtigung.nachrichtArt)
            {
                case AuflistungenAnmeldung.artNachricht.normal:
                    _verschluesselungArbeiter.ReportProgress(0, benachrichtigung.nachricht);
                    break;

                case AuflistungenAnmeldung.artNachricht.fehler:
                    // On failure, an error message is shown on the UI thread and cancellation is
                    // requested. CancelAsync only sets a flag that DoWork never checks, so the
                    // loop waits until the running call ends.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungVerarbeitungDateiFehlgeschlagen", new object[] { benachrichtigung.nachricht }), SprachDateien.ladeZeichenKetten("wbVerarbeitungFehlgeschlagen"));
                        _verschluesselungArbeiter.CancelAsync();
                        while (_verschluesselungArbeiter.IsBusy)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(250);
                        }

                        // The worker is idle by now, so this starts sign-off, and the application
                        // is then ended without closing through the window.
                        abmeldungHinterGrund();

                        // DPV beenden
                        beendeDPV();
                    }));
                    break;
            }
        }
        #endregion


        /// <summary>
        /// These callback members have empty bodies, so their notifications are ignored.
        /// </summary>
        public void uebermittleNachricht(string dummyNachricht)
        {
        }
        public void meldung(string benachrichtigung)
        {
        }

    }
}
