/*
 * Hosts WCF service implementations for a data service built around the COM data-access component
 * dpvdatenzugriff. AnmeldeDienst keeps one process-wide login list, an encryption list and a timer
 * that checks logins. All three are created on the first login and are linked through events.
 * DatensicherungTransferDienst creates, downloads, deletes and restores backups. It keeps file
 * paths inside the configured DirectoryPath and stops the import service while a restore runs.
 * WatchdogDienst and DDGAnerkennung each run a long COM procedure on a BackgroundWorker, then read
 * messages from a private MSMQ queue, whose name they pass to that procedure, in a polling loop
 * and relay them through a static event to every subscribed client callback.
 */
namespace QuaroVio.DatenDienst
{
    using QuaroVio.Allgemein.BasisKlassen;
    using QuaroVio.Allgemein.BasisKlassen.Strukturen;
    using QuaroVio.Allgemein.Funktionen;
    using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
    using QuaroVio.Allgemein.Funktionen.Prozesse;
    using QuaroVio.Allgemein.Funktionen.Sicherung;
    using QuaroVio.DatenDienst.DienstFunktionen;
    using System;
    using System.Net.Sockets;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using System.IO.Compression;
    using System.Threading;
    using System.Runtime.Serialization;
    using System.Runtime.InteropServices;
    using System.Timers;
    using System.ServiceModel;
    using ICSharpCode.SharpZipLib.Zip;
    using System.Diagnostics;
    using System.Messaging;
    using System.ComponentModel;
    using System.ServiceProcess;
    using QuaroVio.Allgemein.Auflistungen;
    using QuaroVio.DatenDienst.DienstFunktionen.Benutzeranmeldung;
    using QuaroVio.Allgemein.EreignisArgumente;
    using System.Runtime.CompilerServices;
    using static QuaroVio.DatenDienst.DienstFunktionen.Benutzeranmeldung.ListeAnmeldung;
    using static QuaroVio.DatenDienst.DienstFunktionen.Benutzeranmeldung.ListeVerschluesselung;
    

    /// <summary>
    /// Auflistung der von diesem Dienst unterschützten Operationen
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AnmeldeDienst : QuaroVio.DatenKontrakt.IAnmeldeDienst
    {
        /// <summary>
        /// Interval of the login check timer: 30000 milliseconds, that is 30 seconds between calls
        /// to pruefeAnmeldungen.
        /// </summary>
        private const int FUENFMINUTENMILLISEKUNDEN = 30000;
        /// <summary>
        /// Static, so one login list is shared by every session of this PerSession service; it is
        /// only assigned inside the null check below and so is never replaced once created.
        /// </summary>
        private static QuaroVio.DatenDienst.DienstFunktionen.Benutzeranmeldung.ListeAnmeldung _listeAngemeldeteBenutzer;
        /// <summary>
        /// Shared encryption list, created with the same lazy pattern; its VerarbeiteDatei event is
        /// forwarded to the login list.
        /// </summary>
        private static QuaroVio.DatenDienst.DienstFunktionen.Benutzeranmeldung.ListeVerschluesselung _listeVerschluesselung;
        /// <summary>
        /// Shared timer driving pruefeAnmeldungen; it starts disabled and is only switched on once
        /// the login list reports at least one login.
        /// </summary>
        private static System.Timers.Timer _anmeldeTimer;

        /// <summary>
        /// The timer is created before any ListeGeaendert event can reach aktiviereTimer, which
        /// dereferences _anmeldeTimer without a null check.
        /// </summary>
        private void initialisierungen()
        {
            this.listeAngemeldeterBenutzerAnlegen();
            this.timerAnlegen();
            this.listeVerschluesselungAnlegen();
        }

        private void listeAngemeldeterBenutzerAnlegen()
        {
            if (_listeAngemeldeteBenutzer == null)
            {
                // The list is bound to the port of the endpoint that received this first login
                // call, read from OperationContext.Current, so this must run inside a service
                // operation. Because of the null check the three handlers are attached once, not
                // once per login.
                _listeAngemeldeteBenutzer = new ListeAnmeldung(OperationContext.Current.Channel.LocalAddress.Uri.Port);
                _listeAngemeldeteBenutzer.ListeGeaendert += new ListeAnmeldung.ListeGeaendertEventHandler(this._listeAngemeldeteBenutzer_ListeGeaendert);
                _listeAngemeldeteBenutzer.Verschluesselung += new ListeAnmeldung.VerschluesselungEventhHandler(this._listeAngemeldeteBenutzer_Verschluesselung);
                _listeAngemeldeteBenutzer.VerschluesselungLaueft += new ListeAnmeldung.VerschluesselungLaueftEventHandler(this._listeAngemeldeteBenutzer_VerschluesselungLaueft);

            }
        }

        private void listeVerschluesselungAnlegen()
        {
            if (_listeVerschluesselung == null)
            {
                _listeVerschluesselung = new ListeVerschluesselung();
                _listeVerschluesselung.VerarbeiteDatei += new ListeVerschluesselung.DateiVerarbeitungEventHandler(this._listeVerschluesselung_VerarbeiteDatei);
            }
        }

        private void _listeVerschluesselung_VerarbeiteDatei(object sender, DateiVerarbeitetEventArgs e)
        {
            // Passes the event arguments of each processed file on to erstelleMitteilungDatei of
            // the login list.
            _listeAngemeldeteBenutzer.erstelleMitteilungDatei(e);
        }

        private void _listeAngemeldeteBenutzer_Verschluesselung(object sender, VerschluesselungEventArgs e)
        {
            // A signature is added to the encryption list only when
            // holeEinstellungVerschluesselung returns true for it; the direction from the event is
            // passed through unchanged.
            if (holeEinstellungVerschluesselung(e.signatur))
            {
                _listeVerschluesselung.signaturHinzufuegen(e.signatur, e.verschluesselungRichtung);
            }
        }

        private void _listeAngemeldeteBenutzer_VerschluesselungLaueft(object sender, VerschluesselungEventArgs e)
        {
            _listeVerschluesselung.pruefeObVerschluesselungLaueft(e.signatur);
        }

        private void _listeAngemeldeteBenutzer_ListeGeaendert(object sender, ListeGeaendertEventArgs e)
        {
            // At least one remaining login requests the timer; zero logins calls
            // aktiviereTimer(false).
            if (e.anzahlAnmeldungen > 0)
            {
                aktiviereTimer(true);
            }
            else
            {
                aktiviereTimer(false);
            }
        }

        private void timerAnlegen()
        {
            if (_anmeldeTimer == null)
            {
                // Created disabled; the Elapsed handler is attached once because of the
                // surrounding null check.
                _anmeldeTimer = new System.Timers.Timer();
                _anmeldeTimer.Enabled = false;
                _anmeldeTimer.Interval = FUENFMINUTENMILLISEKUNDEN;
                _anmeldeTimer.Elapsed += new ElapsedEventHandler(_anmeldeTimer_Elapsed);
            }
        }

        private void _anmeldeTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, and a new check can
            // begin while a previous one is still running.
            _listeAngemeldeteBenutzer.pruefeAnmeldungen();
        }

        private void aktiviereTimer(bool aktivierung)
        {
            // The non-short-circuit & gives the same result as && here; the timer is started only
            // when it is stopped and aktivierung is true, every other combination leaves it as it
            // is.
            if ((!_anmeldeTimer.Enabled) & aktivierung)
            {
                _anmeldeTimer.Enabled = true;
                _anmeldeTimer.Start();
            }
        }

        private void deaktiviereTimer(bool aktivierung)
        {
            // Stops the timer only when it is running and aktivierung is true.
            if ((_anmeldeTimer.Enabled) & aktivierung)
            {
                _anmeldeTimer.Enabled = false;
                _anmeldeTimer.Stop();
            }
        }

       

        private bool holeEinstellungVerschluesselung(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur)
        {
            // Each call creates its own COM access object, starts its server and ends it again
            // before returning, so no COM state is kept between checks.
            dpvdatenzugriff.dpvdatenzugriff _dpvZugriff = new dpvdatenzugriff.dpvdatenzugriff();
            _dpvZugriff.StarteComServer();
            // The data root is built by string concatenation, so DirectoryPath must end with a
            // separator: "D:\QV\" gives "D:\QV\Datenbank\Daten", while "D:\QV" would give
            // "D:\QVDatenbank\Daten".
            _dpvZugriff.setzesignaturpfad(Konfiguration.ladeEinstellung("DirectoryPath") + "Datenbank\\Daten", signatur.HoleOrdnerSignatur());
            // The bool result of the procedure call with "maskfunc" and "ladeVerschluesselung"
            // becomes the return value.
            bool da = _dpvZugriff.rufeProzedurAufParameter("maskfunc", "ladeVerschluesselung");
            _dpvZugriff.BeendeComServer();
            _dpvZugriff = null;
            return da;
        }

        public void clientAbmelden(DPVBenutzer benutzerDPV)
        {
            // Before the first login the static list is still null, and logging off then does
            // nothing.
            if (_listeAngemeldeteBenutzer != null)
            {
                _listeAngemeldeteBenutzer.entferneAnmeldung(benutzerDPV);
            }
        }

        public void clientAnmelden(DPVBenutzer benutzerDPV)
        {
            // The first login in the process creates the shared list, timer and encryption list;
            // later calls find them in place and only add the login.
            this.initialisierungen();
            // The calling client's callback channel is stored with the user in a new Anmeldung.
            QuaroVio.DatenKontrakt.IAnmeldungRueckruf callback = OperationContext.Current.GetCallbackChannel<QuaroVio.DatenKontrakt.IAnmeldungRueckruf>();
            _listeAngemeldeteBenutzer.fuegeAnmeldungHinzu(new Anmeldung(callback, benutzerDPV));
        }

        public IEnumerable<DPVBenutzer> erstelleListeAngemeldeterBenutzer()
        {
            // Returns null, not an empty sequence, when no client has logged in since the process
            // started.
            return _listeAngemeldeteBenutzer?.erstelleListeAngemeldeteBenutzer();
        }
    }

    /// <summary>
    /// PerCall: WCF creates a new instance, and with it a new COM access object, for every
    /// operation call, so a path set by setzePfadSignatur in one call is not seen by another.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Single)]
    public class DatensicherungTransferDienst : QuaroVio.DatenKontrakt.IDatensicherungTransferDienst
    {
        /// <summary>
        /// erstelleSicherung sets this to null, after which the instance cannot use it again; with
        /// PerCall the instance ends with that call.
        /// </summary>
        private dpvdatenzugriff.dpvdatenzugriff _dpvZugriff = new dpvdatenzugriff.dpvdatenzugriff();

        public DatensicherungTransferDienst()
        {
        }

        private void loescheDatei(string pfad, string tabBez)
        {
            // Deletes the file tabBez inside pfad if present; an exception from File.Delete, for
            // example for a locked file, is swallowed and the file stays.
            var dateiTem = Path.Combine(pfad, tabBez);
            if (File.Exists(dateiTem))
            {
                try
                {
                    File.Delete(dateiTem);
                }
                catch (Exception)
                {

                }
            }
        }

        public string erstelleSicherung(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur, bool anonym)
        {
            // The signature path and LCANONYM are set on the COM object before Datesicherung is
            // called.
            setzePfadSignatur(signatur);
            _dpvZugriff.LCANONYM = anonym;
            string pfadZielP = Konfiguration.ladeEinstellung("DirectoryPath");
            // Datesicherung receives DirectoryPath and true and returns a path to the created
            // backup.
            string pfadSicherung = _dpvZugriff.Datesicherung(pfadZielP, true);
            _dpvZugriff = null;
            // Only a non-empty path to an existing file is returned; an empty string or a missing
            // file yields null.
            if ((!pfadSicherung.Equals("")) && System.IO.File.Exists(pfadSicherung))
            {
                return pfadSicherung;
            }
            else
            {
                return null;
            }
        }

        public Stream ladeSicherung(string pfadSicherung)
        {
            // The file must exist and lie under DirectoryPath as checked by liegtImOrdner; any
            // other path returns null instead of a stream.
            if (System.IO.File.Exists(pfadSicherung) && liegtImOrdner(Konfiguration.ladeEinstellung("DirectoryPath"), pfadSicherung))
            {
                return System.IO.File.OpenRead(pfadSicherung);
            }
            else
            {
                return null;
            }
        }

        public void loescheSicherung(string pfadSicherung)
        {
            // Same rule as ladeSicherung: a missing file or a path outside DirectoryPath is
            // ignored without error.
            if (System.IO.File.Exists(pfadSicherung) && liegtImOrdner(Konfiguration.ladeEinstellung("DirectoryPath"), pfadSicherung))
            {
                System.IO.File.Delete(pfadSicherung);
            }
        }

        public void setzePfadSignatur(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur)
        {
            // Same concatenation rule as elsewhere: DirectoryPath needs a trailing separator for
            // "Datenbank\Daten" to join correctly.
            _dpvZugriff.setzesignaturpfad(Allgemein.Funktionen.Konfiguration.ladeEinstellung("DirectoryPath") + "Datenbank\\Daten", signatur.HoleOrdnerSignatur());
        }

        internal static bool liegtImOrdner(string pfadBasis, string pfadDatei)
        {
            // Both paths are made absolute, which resolves ".." segments, and the base gets
            // exactly one trailing separator so a sibling folder with the same prefix does not
            // match. Example: base "D:\QV" becomes "D:\QV\"; "D:\QV\Datenbank\a.zip" passes, while
            // "D:\QV2\a.zip" and "D:\QV\..\a.zip" (full path "D:\a.zip") fail. The comparison
            // ignores case.
            string basisVoll = Path.GetFullPath(pfadBasis).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string dateiVoll = Path.GetFullPath(pfadDatei);
            return dateiVoll.StartsWith(basisVoll, StringComparison.OrdinalIgnoreCase);
        }

        public void sicherungZurueckspielen(MemoryStream speicherstromSicherung, string nameSicherung, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signaturAktuell, string sprache)
        {
            // The name is checked before the import service is touched; "..\x.zip" or a rooted
            // name, which Path.Combine returns unchanged, lands outside Datenbank and throws
            // ArgumentException.
            string pfadBasis = Allgemein.Funktionen.Konfiguration.ladeEinstellung("DirectoryPath") + "Datenbank";
            string dateiSicherung = Path.Combine(pfadBasis, nameSicherung);
            if (!liegtImOrdner(pfadBasis, dateiSicherung))
            {
                throw new ArgumentException("Ungültiger Name der Sicherungsdatei.", nameof(nameSicherung));
            }

            // The import service is stopped for the restore and started again in the finally
            // block. If it cannot stop, or stopping fails or exceeds the 5-second wait, the error
            // is only traced and the restore goes on.
            ServiceController dpvServicename = new ServiceController("QuaroVioImportServer");
            try
            {
                if (dpvServicename.CanStop)
                {
                    var stopTimeout = TimeSpan.FromMilliseconds(5000);
                    dpvServicename.Stop();
                    dpvServicename.WaitForStatus(ServiceControllerStatus.Stopped, stopTimeout);
                }
            }
            catch (Exception eBeenden)
            {
                Trace.WriteLine("Stopp " + eBeenden.ToString());
            }
            try
            {
            // zunächst die Datei schreiben

            string pfadZielDaten = Path.Combine(pfadBasis, "Daten");

            // File.Create overwrites a file of the same name; MemoryStream.WriteTo copies the
            // whole buffer, and both streams are closed before the file is read again by
            // Datensicherung.
            FileStream speicherstromDatei = File.Create(dateiSicherung);
            speicherstromSicherung.Seek(0, SeekOrigin.Begin);
            speicherstromSicherung.WriteTo(speicherstromDatei);
            speicherstromSicherung.Close();
            speicherstromDatei.Close();

            // Backup path, target signature and language are handed to the COM object before the
            // procedures below are called.
            _dpvZugriff.LCSICHERUNGSDATEI = dateiSicherung;
            _dpvZugriff.LCSIGNATUR = signatur;
            _dpvZugriff.LCSPRACHE = sprache;


            // Target folder of the restore is Daten plus the text of signatur.
            string pfadZielOrdner = Path.Combine(pfadZielDaten, signatur.ToString());
            // With a demo signature active, Daten is moved aside under a name from
            // Pfad.OrdnerNameZufaellig, an empty Daten is created and the old contents are moved
            // in as the target folder, so an old Daten\X ends up as Daten\<signatur>\X.
            if (signaturAktuell.IstDemo())
            {
                //die demo Datei wird mit anderen Daten ersetzt, der Ordner Daten wird hier komplett ersetzt
                string pfadZwischen = Path.Combine(pfadBasis, Pfad.OrdnerNameZufaellig());
                Directory.Move(pfadZielDaten, pfadZwischen);
                Directory.CreateDirectory(pfadZielDaten);
                pfadZielOrdner = Path.Combine(pfadZielDaten, signatur.ToString());
                Directory.Move(pfadZwischen, pfadZielOrdner);
            }

            // These six system tables are deleted from the target's system subfolder before the
            // archive is unpacked there, so no old copy is left next to the restored data unless a
            // delete failed.
            List<string> loescheList = new List<string>();
            loescheList.Add("einheitdef.dbf");
            loescheList.Add("zus_felder.dbf");
            loescheList.Add("em_tabdef.dbf");
            loescheList.Add("em_reiterdef.dbf");
            loescheList.Add("em_element.dbf");
            loescheList.Add("update_schritte.dbf");
            foreach (var datei in loescheList)
            {
                // With a single element Path.Combine returns pfadZielOrdner + "\system" unchanged.
                loescheDatei(Path.Combine(new string[] { pfadZielOrdner + "\\system" }), datei);
            }
            

            // Unpacks the backup file written above into the target folder.
            Datensicherung sicherung = new Datensicherung(dateiSicherung);
            sicherung.entpackeSicherung(pfadZielOrdner);

            
            // The COM signature path is set only now, after unpacking, and the index
            // reorganisation runs with that path.
            setzePfadSignatur(signatur);
            _dpvZugriff.rufeProzedurAufParameter("indexreorganisation", "indexreorganisation");
            // Update der DPV
            Process _updateProzess = new Process();
            // An external update process is started with "update", the Datenbank folder,
            // "keineschlange" and the language; the restore waits for it to exit and does not
            // check its exit code.
            _updateProzess.StartInfo = ProzessErstellung.erstelleProzessInformationenDPVAktualisierung("update", pfadBasis, "keineschlange", sprache);
            _updateProzess.Start();
            _updateProzess.WaitForExit();

            // Existing CGMS data is imported after the update and before the temporary backup file
            // is removed.
            Server Importserver = new Server();
            Importserver.importiereVorhandeneCGMSDaten();

            // The written backup file is deleted only when every step before it succeeded.
            File.Delete(dateiSicherung);
            }
            finally
            {
                // Runs even when a restore step throws, so the import service is always asked to
                // start; a start failure, including one on a service that was never stopped, or
                // the 5-second timeout is only traced.
                try
                {
                    var startTimeout = TimeSpan.FromMilliseconds(5000);
                    dpvServicename.Start();
                    dpvServicename.WaitForStatus(ServiceControllerStatus.Running, startTimeout);
                }
                catch (Exception eStarten)
                {
                    Trace.WriteLine("start " + eStarten.ToString());
                }
            }
        }
    }
    /// <summary>
    /// Im Endbenutzer-Client zur Sicherstellung, dass der Monitor anspricht
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class WatchdogDienst : QuaroVio.DatenKontrakt.IWatchdog
    {
        /// <summary>
        /// Callback channel of this session's client, captured in watchdogAbbonieren.
        /// </summary>
        private QuaroVio.DatenKontrakt.IWatchdogRueckruf ServiceCallback;
        /// <summary>
        /// Keeping this delegate instance is what lets watchdogAbbestellen remove exactly this
        /// session's subscription.
        /// </summary>
        private WatchdogDienst.WatchdogEventHandler WatchdogHandler;
        public delegate void WatchdogEventHandler(object sender, WatchdogEreignisArgument e);
        /// <summary>
        /// Static, so a message read in any session's loop reaches the subscribers of all sessions.
        /// </summary>
        public static event WatchdogEventHandler WatchdogEreignis;
        /// <summary>
        /// One worker per session; calling starteDatenaufbereitung again in the same session while
        /// it is busy makes RunWorkerAsync throw InvalidOperationException.
        /// </summary>
        private readonly BackgroundWorker _watchdogArbeiter;
        /// <summary>
        /// Local private MSMQ queue path, shared by every session of this service.
        /// </summary>
        private const string NAMEDPVNACHRICHTENSCHLANGE = ".\\Private$\\DPVWATCHDOGQUEUE";
        /// <summary>
        /// Static and reassigned by each starteDatenaufbereitung, so all sessions read through the
        /// most recently opened queue object.
        /// </summary>
        private static MessageQueue _dpvNachrichtenSchlange;
        private dpvdatenzugriff.dpvdatenzugriff _dpvZugriff = new dpvdatenzugriff.dpvdatenzugriff();
        /// <summary>
        /// Since the flag is static, the worker of any session finishing ends the polling loops of
        /// all sessions.
        /// </summary>
        private static bool _berechnungLaueft; // der arbeiter ist freilaufend. Deshalb muss er anhand dieser fog variable beendet werden
        private static OperationContext _aktuellerKontext;

        public dpvdatenzugriff.dpvdatenzugriff dpvZugriff
        {
            get { return this._dpvZugriff; }
            set { this._dpvZugriff = value; }
        }

        public WatchdogDienst()
        {
            this._watchdogArbeiter = new System.ComponentModel.BackgroundWorker();
            this._watchdogArbeiter.DoWork += new DoWorkEventHandler(watchdogArbeiterStarteArbeit);
            this._watchdogArbeiter.RunWorkerCompleted += new RunWorkerCompletedEventHandler(watchdogArbeiterBeendeArbeit);
        }

        /// <summary>
        /// Eventhandler - veröffentlicht die Zwischenstände der laufenden Berechnung
        /// </summary>
        private void veroeffentlicheZwischenstand(object sender, WatchdogEreignisArgument e)
        {

            QuaroVio.Allgemein.Austausch.AustauschWatchdogBenachrichtigung benachrichtigungInfo = new Allgemein.Austausch.AustauschWatchdogBenachrichtigung()
            {
                nachrichtArt = e.nachrichtArt,
                fortschritt = e.fortschritt,
                fortschrittPatienten = e.fortschrittPatienten
            };
            // Sends only while the callback implements ICommunicationObject and is Opened; a
            // closed channel or a send exception removes this session's handler so later messages
            // skip this client. The send runs on the polling thread, so a slow client delays the
            // subscribers after it.
            if (ServiceCallback is ICommunicationObject && ((ICommunicationObject)ServiceCallback).State == CommunicationState.Opened)
            {
                try
                {
                    ServiceCallback.sendeWatchdogNachricht(benachrichtigungInfo);
                }
                catch (Exception ex)
                {
                    Fehlermeldungen.meldungNormal(ex);
                    this.watchdogAbbestellen();
                }
            }
            else
            {
                this.watchdogAbbestellen();
            }
        }

        private void watchdogArbeiterStarteArbeit(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread and passes the queue name and the reference date to the
            // COM procedure, using this session's dpvZugriff with whatever path setzePfadSignatur
            // set last.
            var arbeitsauftrag = (QuaroVio.Allgemein.Austausch.AustauschWatchdogAufgabe)e.Argument;
            dpvZugriff.rufeProzedurAufParameter("watchdog", "startePruefung", NAMEDPVNACHRICHTENSCHLANGE, arbeitsauftrag.datumBezugBerechnung);
        }

        private void watchdogArbeiterBeendeArbeit(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted also fires when DoWork threw; clearing the flag lets the polling
            // loop stop after its current Receive, which waits at most 45 seconds.
            _berechnungLaueft = false;
        }

        /// <summary>
        /// Business logic-Methode für Dienstausführung
        /// </summary>
        public void watchdogAbbonieren()
        {
            // Must run inside a service operation, because the callback channel comes from
            // OperationContext.Current.
            ServiceCallback = OperationContext.Current.GetCallbackChannel<QuaroVio.DatenKontrakt.IWatchdogRueckruf>();
            WatchdogHandler = new WatchdogEventHandler(veroeffentlicheZwischenstand);
            
            WatchdogEreignis += WatchdogHandler;
        }

        /// <summary>
        /// Business logic-Methode für Dienstausführung
        /// </summary>
        public void watchdogAbbestellen()
        {
            // Removing a delegate that was never added, or a null one, leaves the event unchanged.
            WatchdogEreignis -= WatchdogHandler;
        }

        /// <summary>
        /// Business logic-Methode für Dienstausführung
        /// </summary>
        public void starteDatenaufbereitung(DateTime bezugsDatum)
        {
            // erstellen/holen Nachrichtenschlange
            _berechnungLaueft = true;
            // ohne Nachrichtenschlange (Mono hat kein MSMQ) läuft die Prüfung ohne Zwischenstände
            try
            {
                // The running flag is set before the queue setup so a polling loop started right
                // after this call keeps running; the queue is created when missing and opened
                // otherwise.
                if (!MessageQueue.Exists(NAMEDPVNACHRICHTENSCHLANGE))
                {
                    _dpvNachrichtenSchlange = MessageQueue.Create(NAMEDPVNACHRICHTENSCHLANGE);
                }
                else
                {
                    _dpvNachrichtenSchlange = new MessageQueue(NAMEDPVNACHRICHTENSCHLANGE);
                }
                // Grants full control to the account from Benutzerrechte.ladeBenutzerJeder; any
                // failure in this block is only traced.
                _dpvNachrichtenSchlange.SetPermissions(Benutzerrechte.ladeBenutzerJeder(), System.Messaging.MessageQueueAccessRights.FullControl);
                // wichtig! falls noch Nachrichtenkörper in der Schlange stehen, dann entleere sie
                _dpvNachrichtenSchlange.Purge();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // The worker starts whether or not the queue setup succeeded; the job object carries
            // only the reference date.
            this._watchdogArbeiter.RunWorkerAsync(new QuaroVio.Allgemein.Austausch.AustauschWatchdogAufgabe(bezugsDatum));
        }

        /// <summary>
        /// eine Methode, die dauerhaft arbeitet und die Mitteilungsschlange des Dienstes abfragt. Alles veröffentlicht sie dann als Ereignis für den Result Monitor
        /// </summary>
        public void ueberblickDatenaufbereitung()
        {
            try
            {
                _aktuellerKontext = OperationContext.Current;
                // Blocks the calling service operation until the flag turns false; each pass waits
                // up to 45 seconds for one message.
                while (_berechnungLaueft)
                {
                    System.Messaging.Message empfangeNachricht = null;

                    try
                    {
                        empfangeNachricht = _dpvNachrichtenSchlange.Receive(new TimeSpan(0, 0, 45));
                    }
                    catch (MessageQueueException messageQueueException)
                    {
                        // IOTimeout is the normal outcome when no message arrives within 45
                        // seconds and is not reported; the loop then checks the flag again.
                        if (messageQueueException.MessageQueueErrorCode != MessageQueueErrorCode.IOTimeout)
                        {
                            Fehlermeldungen.meldungNormal(messageQueueException);
                        }
                    }

                    if (empfangeNachricht != null)
                    {
                        // The label must name an AuflistungenWatchdog.artNachricht value;
                        // Enum.Parse throws for any other label, which leaves the loop through the
                        // outer catch.
                        empfangeNachricht.Formatter = new ActiveXMessageFormatter();
                        string mitteilung = empfangeNachricht.Body.ToString();
                        WatchdogEreignisArgument eArgument = new WatchdogEreignisArgument()
                        {
                            nachrichtArt = (AuflistungenWatchdog.artNachricht)Enum.Parse(typeof(AuflistungenWatchdog.artNachricht), empfangeNachricht.Label)
                        };

                        // Percent messages carry a number in the body, converted with the current
                        // culture; patient messages carry text; other kinds forward only the kind.
                        switch (eArgument.nachrichtArt)
                        {
                            case AuflistungenWatchdog.artNachricht.angabeProzent:
                                eArgument.fortschritt = Convert.ToDouble(mitteilung);
                                break;
                            case AuflistungenWatchdog.artNachricht.angabePatienten:
                                eArgument.fortschrittPatienten = mitteilung;
                                break;
                        }

                        // Ereignis schmeißen
                        WatchdogEreignis?.Invoke(this, eArgument);
                    }
                }

                // After the loop the queue is closed and deleted, so the next start creates it
                // again.
                _dpvNachrichtenSchlange.Close();
                MessageQueue.Delete(NAMEDPVNACHRICHTENSCHLANGE);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        public void setzePfadSignatur(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur)
        {
            // Sets the path on this session's dpvZugriff, which the worker uses when the check
            // starts.
            this.dpvZugriff.setzesignaturpfad(Allgemein.Funktionen.Konfiguration.ladeEinstellung("DirectoryPath") + "Datenbank\\Daten", signatur.HoleOrdnerSignatur());
        }
    }
    /// <summary>
    /// Same queue-and-event pattern as WatchdogDienst, but the COM object exists only while the
    /// worker runs.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DDGAnerkennung : QuaroVio.DatenKontrakt.IDDGAnerkennung
    {
        private QuaroVio.DatenKontrakt.IDDGAnerkennungRueckruf ServiceCallback;
        private DDGAnerkennung.DDGAnerkennungEventHandler DDGHandler;
        public delegate void DDGAnerkennungEventHandler(object sender, DDGAnerkennungEreignisArgument e);
        public static event DDGAnerkennungEventHandler DDGBerechnungEreignis;
        private readonly BackgroundWorker _ddgArbeiter;
        private const string NAMEDPVNACHRICHTENSCHLANGE = ".\\Private$\\DPVDDGQUEUE";
        /// <summary>
        /// Set only by setzePfadSignatur, which must be called before starteDatenaufbereitung
        /// because the worker calls HoleOrdnerSignatur on this value.
        /// </summary>
        private Signatur _signaturBerechnung;
        private static MessageQueue _dpvNachrichtenSchlange;
        /// <summary>
        /// Null outside a worker run; created in ddgArbeiterStarteArbeit and cleared on completion.
        /// </summary>
        private dpvdatenzugriff.dpvdatenzugriff _dpvZugriff;
        private static bool _berechnungLaueft; // der arbeiter ist freilaufend. Deshalb muss er anhand dieser fog variable beendet werden
        private static OperationContext _aktuellerKontext;

        public dpvdatenzugriff.dpvdatenzugriff dpvZugriff
        {
            get { return this._dpvZugriff; }
            set { this._dpvZugriff = value; }
        }

        public DDGAnerkennung()
        {
            this._ddgArbeiter = new System.ComponentModel.BackgroundWorker();
            this._ddgArbeiter.DoWork += new DoWorkEventHandler(ddgArbeiterStarteArbeit);
            this._ddgArbeiter.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ddgArbeiterBeendeArbeit);
        }

        /// <summary>
        /// Ends the COM server, releases the runtime wrapper when the object is a COM object and
        /// drops the reference before clearing the flag that ends the polling loop.
        /// </summary>
        private void ddgArbeiterBeendeArbeit(object sender, RunWorkerCompletedEventArgs e)
        {
            this.dpvZugriff.BeendeComServer();
            if (Marshal.IsComObject(this.dpvZugriff))
                Marshal.ReleaseComObject(this.dpvZugriff);
            this.dpvZugriff = null;
            _berechnungLaueft = false;
        }

        private void ddgArbeiterStarteArbeit(object sender, DoWorkEventArgs e)
        {
            QuaroVio.Allgemein.Austausch.AustauschDDGAufgabe arbeitsauftrag = (QuaroVio.Allgemein.Austausch.AustauschDDGAufgabe)e.Argument;
            // A fresh COM access object is created and its server started on the worker thread for
            // each run.
            this.dpvZugriff = new dpvdatenzugriff.dpvdatenzugriff();
            this.dpvZugriff.StarteComServer();
            dpvZugriff.setzesignaturpfad(Allgemein.Funktionen.Konfiguration.ladeEinstellung("DirectoryPath") + "Datenbank\\Daten", _signaturBerechnung.HoleOrdnerSignatur());
            // The procedure receives the queue name and the kind, level and reference date from
            // the job object.
            this.dpvZugriff.rufeProzedurAufParameter("ddganerkennung", "starteAnerkennung", NAMEDPVNACHRICHTENSCHLANGE, arbeitsauftrag.artAnerkennung, arbeitsauftrag.stufeAnerkennung, arbeitsauftrag.datumBezugBerechnung);
        }

        /// <summary>
        /// Business logic-Methode für Dienstausführung
        /// </summary>
        public void starteDatenaufbereitung(string artAnerkennung, string stufeAnerkennung, DateTime bezugsDatum)
        {
            // The flag is set before queue setup, as in WatchdogDienst; here setup failures are
            // reported through Fehlermeldungen, and the worker still starts.
            _berechnungLaueft = true;
            // erstellen/holen Nachrichtenschlange
            try
            {
                if (!MessageQueue.Exists(NAMEDPVNACHRICHTENSCHLANGE))
                {
                    _dpvNachrichtenSchlange = MessageQueue.Create(NAMEDPVNACHRICHTENSCHLANGE);
                }
                else
                {
                    _dpvNachrichtenSchlange = new MessageQueue(NAMEDPVNACHRICHTENSCHLANGE);
                }
                _dpvNachrichtenSchlange.SetPermissions(Benutzerrechte.ladeBenutzerJeder(), System.Messaging.MessageQueueAccessRights.FullControl);
                // wichtig! falls noch Nachrichtenkörper in der Schlange stehen, dann entleere sie
                _dpvNachrichtenSchlange.Purge();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            this._ddgArbeiter.RunWorkerAsync(new QuaroVio.Allgemein.Austausch.AustauschDDGAufgabe(artAnerkennung, stufeAnerkennung, bezugsDatum));
        }

        /// <summary>
        /// Business logic-Methode für Dienstausführung
        /// </summary>
        public void ddgAnerkennungAbbestellen()
        {
            DDGBerechnungEreignis -= DDGHandler;
        }

        /// <summary>
        /// Business logic-Methode für Dienstausführung
        /// </summary>
        public void ddgAnerkennungAbbonieren()
        {
            // Must run inside a service operation, because the callback channel comes from
            // OperationContext.Current.
            ServiceCallback = OperationContext.Current.GetCallbackChannel<QuaroVio.DatenKontrakt.IDDGAnerkennungRueckruf>();
            DDGHandler = new DDGAnerkennungEventHandler(veroeffentlicheZwischenstand);
            DDGBerechnungEreignis += DDGHandler;   
        }

        private void veroeffentlicheZwischenstand(object sender, DDGAnerkennungEreignisArgument e)
        {
            QuaroVio.Allgemein.Austausch.AustauschDDGBenachrichtigung benachrichtigungInfo = new Allgemein.Austausch.AustauschDDGBenachrichtigung()
            {
                nachrichtArt = e.nachrichtArt,
                fortschritt = e.fortschritt,
                fortschrittPatienten = e.fortschrittPatienten
            };
            // Sends only over an opened callback; a closed channel or a send failure unsubscribes
            // this session.
            if (ServiceCallback is ICommunicationObject && ((ICommunicationObject)ServiceCallback).State == CommunicationState.Opened)
            {
                try
                {
                    ServiceCallback.sendeDDGNachricht(benachrichtigungInfo);
                }
                catch (Exception ex)
                {
                    Fehlermeldungen.meldungNormal(ex);
                    this.ddgAnerkennungAbbestellen();
                }
            }
            else
            {
                this.ddgAnerkennungAbbestellen();
            }
        }

        /// <summary>
        /// eine Methode, die dauerhaft arbeitet und die Mitteilungsschlange des Dienstes abfragt. Alles veröffentlicht sie dann als Ereignis für den Result Monitor
        /// </summary>
        public void ueberblickDatenaufbereitung()
        {
            try
            {
                _aktuellerKontext = OperationContext.Current;
                while (_berechnungLaueft)
                {
                    System.Messaging.Message empfangeNachricht = null;

                    try
                    {
                        // A receive timeout is expected and leads to another check of the running
                        // flag.
                        empfangeNachricht = _dpvNachrichtenSchlange.Receive(new TimeSpan(0, 0, 45));
                    }
                    catch (MessageQueueException messageQueueException)
                    {
                        if (messageQueueException.MessageQueueErrorCode != MessageQueueErrorCode.IOTimeout)
                        {
                            Fehlermeldungen.meldungNormal(messageQueueException);
                        }
                    }

                    if (empfangeNachricht != null)
                    {
                        empfangeNachricht.Formatter = new ActiveXMessageFormatter();
                        string mitteilung = empfangeNachricht.Body.ToString();
                        DDGAnerkennungEreignisArgument eArgument = new DDGAnerkennungEreignisArgument();
                        // A label that is no AuflistungenDdgAnerkennung.artNachricht name makes
                        // Enum.Parse throw and ends the loop through the outer catch.
                        eArgument.nachrichtArt = (AuflistungenDdgAnerkennung.artNachricht)Enum.Parse(typeof(AuflistungenDdgAnerkennung.artNachricht), empfangeNachricht.Label);

                        switch (eArgument.nachrichtArt)
                        {
                            case AuflistungenDdgAnerkennung.artNachricht.angabeProzent:
                                eArgument.fortschritt = Convert.ToDouble(mitteilung);
                                break;
                            case AuflistungenDdgAnerkennung.artNachricht.angabePatienten:
                                eArgument.fortschrittPatienten = mitteilung;
                                break;
                        }

                        // Ereignis schmeißen
                        DDGBerechnungEreignis?.Invoke(this, eArgument);
                    }
                }

                // The queue is removed after the run so the next start recreates it.
                _dpvNachrichtenSchlange.Close();
                MessageQueue.Delete(NAMEDPVNACHRICHTENSCHLANGE);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        public void setzePfadSignatur(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur)
        {
            // Only stores the signature; the worker reads it when the run starts.
            this._signaturBerechnung = signatur;
        }
    }
    
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ImportDienst : QuaroVio.DatenKontrakt.IImportDienst
    {

    }
}
