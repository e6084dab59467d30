/*
 * Runs as a per-session WCF service through which clients read and write the database, move files,
 * create backups, exchange patient transfers and import sensor (CGM) data. starteServer prepares a
 * static client list and a 10 second timer that all sessions share, stores the session's callback
 * channel and starts the COM-based data access object held in dpvZugriff. Database calls set input
 * properties on that object, call one of its methods and read the result back, with XML compressed
 * on the way in and out. File calls turn a client-supplied virtual path into a path under the
 * DirectoryPath setting and check it with liegtImOrdner before touching it. Bulk results are built
 * in temporary files or folders, packed into a zip MemoryStream and then deleted, and beendeServer
 * releases the COM object and removes the session from the list.
 */
using QuaroVio.Allgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenFehler;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.ExportDatenbank;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Prozesse;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.DatenDienst.DienstFunktionen;
using QuaroVio.DatenKontrakt;
using QuaroVio.DatenKontrakt.NachrichtenKontrakt;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.ServiceModel;
using System.ServiceProcess;
using System.Text;
using System.Text.RegularExpressions;
using System.Timers;
using static QuaroVio.Allgemein.Funktionen.Konfiguration;

namespace QuaroVio.DatenDienst {
    /// <summary>
    /// PerSession gives each client session its own Server instance, so the instance fields
    /// (callback, client guid, data access object) belong to one client. Multiple allows concurrent
    /// calls on that instance, while the static list and timer below are shared by every session.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Server : IServerDienste {
        private const string PFADPYTHON = @"Ressourcen\Python\";

        /// <summary>
        /// Set in starteServer from the current operation context; it stays null when starteServer
        /// runs outside a WCF call.
        /// </summary>
        private IServerDiensteRueckruf _rueckruf;
        /// <summary>
        /// Set in starteServer; beendeDatenbankverbindung uses a guid to remove a session from the
        /// shared list.
        /// </summary>
        private Guid _guidClient;

        /// <summary>
        /// Static, so one list serves all sessions; it is created by the first session that calls
        /// starteServer, and its change event drives the shared timer.
        /// </summary>
        private static ListeServer _listeServerDienste;

        /// <summary>
        /// Static timer shared by all sessions; on each tick it asks the shared list to check its
        /// servers.
        /// </summary>
        private static Timer _datenzugriffTimer;

        /// <summary>
        /// Raised by the protected helpers below: before a file is read, after an upload is written
        /// and before a file is deleted.
        /// </summary>
        public event DienstFunktionen.Dateizugriff.DateiEreignisArgumente.DateiEreignisHandler dateiAngefragt;
        public event DienstFunktionen.Dateizugriff.DateiEreignisArgumente.DateiEreignisHandler dateiHochgeladen;
        public event DienstFunktionen.Dateizugriff.DateiEreignisArgumente.DateiEreignisHandler dateiGeloescht;

        /// <summary>
        /// Each session creates its own data access object; beendeDatenbank releases it and sets
        /// the field to null, and starteDatenbank does not create a new one.
        /// </summary>
        private dpvdatenzugriff.dpvdatenzugriff _dpvZugriff = new dpvdatenzugriff.dpvdatenzugriff();

        public dpvdatenzugriff.dpvdatenzugriff dpvZugriff {
            get => _dpvZugriff;
            set => _dpvZugriff = value;
        }

        /// <summary>
        /// Datenaustausch mit dem Client
        /// </summary>
        public IServerDiensteRueckruf rueckruf {
            get => _rueckruf;
            set => _rueckruf = value;
        }

        /// <summary>
        /// die Guid zur Kennzeichnung des Clients
        /// </summary>
        public Guid guidClient {
            get => _guidClient;
            set => _guidClient = value;
        }

        // Initialisierungen der Instanz vorbereiten.
        private void initialisierungen() {
            // The list must exist before the timer is created, but its change handler only runs
            // after fuegeServerHinzu, which starteServer calls after both exist, so the handler
            // always finds a timer.
            listeServerDiensteAnlegen();
            timerAnlegen();
        }

        /// <summary>
        /// Liste mit den Clients, die vom Server bedient werden
        /// </summary>
        private void listeServerDiensteAnlegen() {
            // The null check means only the first session creates the list and subscribes the
            // handler; the handler only touches the static timer, so which instance owns it makes
            // no difference.
            if (_listeServerDienste == null) {
                _listeServerDienste = new ListeServer();
                _listeServerDienste.ListeGeaendert += _listeServerDienste_ListeGeaendert;
            }
        }

        /// <summary>
        /// reagiert auf eine geändertes Verbindungsliste
        /// </summary>
        /// <param name="e"></param>
        private void _listeServerDienste_ListeGeaendert(object sender, ListeGeaendertEventArgs e) {
            // Any session still registered (a count above zero) asks for the timer to be active.
            if (e.anzahlAnmeldungen > 0) {
                aktiviereTimer(true);
            } else {
                aktiviereTimer(false);
            }
        }

        // aktiviert den Timer
        private void aktiviereTimer(bool aktivierung) {
            // Acts only when the timer is currently disabled and activation is requested, so
            // repeated calls while it runs have no effect.
            if (!_datenzugriffTimer.Enabled && aktivierung) {
                _datenzugriffTimer.Enabled = true;
                _datenzugriffTimer.Start();
            }
        }

        // deaktiviert den Timer
        private void deaktiviereTimer(bool aktivierung) {
            if (_datenzugriffTimer.Enabled && aktivierung) {
                _datenzugriffTimer.Enabled = false;
                _datenzugriffTimer.Stop();
            }
        }

        /// <summary>
        /// der Timer für die ständige Überprüfung der Server
        /// </summary>
        private void timerAnlegen() {
            // Creates the timer once for all sessions; setting Enabled to true here starts it as
            // soon as it is created.
            if (_datenzugriffTimer == null) {
                _datenzugriffTimer = new Timer();
                _datenzugriffTimer.Enabled = true;
                // 10000 ms, so pruefeServer on the shared list runs every ten seconds while the
                // timer is enabled.
                _datenzugriffTimer.Interval = 10000;
                _datenzugriffTimer.Elapsed += datenzugriffTimerElapsed;
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so this check can run at the
        /// same time as service calls.
        /// </summary>
        private void datenzugriffTimerElapsed(object sender, ElapsedEventArgs e) {
            _listeServerDienste.pruefeServer();
        }


        /// <summary>
        /// löscht die verwendeten Dateien im Temp-Verzeichnis
        /// </summary>
        /// <param name="pfad">der Pfad zur Datei</param>
        /// <param name="tabBez">DateiName der Datei</param>
        private void loescheTabelle(string pfad, string tabBez) {
            string dateiPfad = Path.Combine(pfad, tabBez);
            if (File.Exists(dateiPfad)) {
                try {
                    File.Delete(dateiPfad);
                } catch (Exception) {
                }
            }
        }

        /// <summary>
        /// The null-conditional invoke means nothing happens when no handler is subscribed.
        /// </summary>
        protected void dateiTransferAngefragt(string dateiPfad) {
            dateiAngefragt?.Invoke(this, new DienstFunktionen.Dateizugriff.DateiEreignisArgumente(dateiPfad));
        }

        protected void gesendeteDateiHochgeladen(string dateiPfad) {
            dateiHochgeladen?.Invoke(this, new DienstFunktionen.Dateizugriff.DateiEreignisArgumente(dateiPfad));
        }

        protected void gesendeteDateiGeloescht(string dateiPfad) {
            dateiGeloescht?.Invoke(this, new DienstFunktionen.Dateizugriff.DateiEreignisArgumente(dateiPfad));
        }

        /// <summary>
        /// Walks every subfolder of Datenbank\Daten, taking the folder name as the signature, and
        /// converts each file in its cgmsdaten folder whose name carries a patient id. A converted
        /// file is deleted and the resulting sensor XML is loaded into the database without
        /// compression. The database is started at the beginning and closed at the end, and closing
        /// sets dpvZugriff to null for this instance.
        /// </summary>
        public void importiereVorhandeneCGMSDaten() {
            starteDatenbank();
            // The path is built by plain concatenation, so it only forms a valid subpath when the
            // DirectoryPath setting ends with a separator.
            DirectoryInfo ordnerPatienten = new DirectoryInfo(ladeEinstellung("DirectoryPath") + @"Datenbank\Daten");
            ordnerPatienten.GetDirectories().ToList().ForEach(x => {
                Signatur signatur = new(x.Name);
                string pfad = Path.Combine(x.FullName, "cgmsdaten");
                if (Directory.Exists(pfad)) {
                    // Points the data access object at this signature's data folder before any
                    // file of that folder is loaded.
                    setzePfadSignatur(signatur);
                    DirectoryInfo cgmsOrdner = new DirectoryInfo(pfad);
                    cgmsOrdner.GetFiles().ToList().ForEach(y => {
                        Tuple<int, DateTime> angabenExperte = ladeAngabenPatientAusSensordatei(y.Name);
                        // A name that does not match the pattern yields id 0, so that file is
                        // skipped and left in the folder.
                        if (angabenExperte.Item1 > 0) {
                            // The three result files have fixed names in Temp and are reused for
                            // every file in the loop, so each conversion writes over the previous
                            // one's output.
                            string pfadTemp = ladeEinstellung("DirectoryPath") + @"Datenbank\Temp\";
                            string pfadErgebnisSensor = Path.Combine(pfadTemp, @"sensor.xml");
                            string pfadErgebnisBasalrate = Path.Combine(pfadTemp, @"basalrate.xml");
                            string pfadErgebnisInsulin = Path.Combine(pfadTemp, @"insulin.xml");
                            // Basal rate and insulin output are switched off, so only sensor.xml
                            // is read afterwards.
                            verarbeiteCGMSDaten(y.FullName, signatur, pfadErgebnisSensor, pfadErgebnisBasalrate,
                                                pfadErgebnisInsulin, basalrateVerarbeiten: false, insulindatenVerarbeiten: false);
                            // The source file is deleted once the external conversion has
                            // finished, whether or not it produced a sensor file.
                            y.Delete();
                            if (File.Exists(pfadErgebnisSensor)) {
                                string datCGM = File.ReadAllText(pfadErgebnisSensor);
                                if (!string.IsNullOrWhiteSpace(datCGM)) {
                                    // The next call passes element 1 of the returned list as the
                                    // task XML and element 0 as the exchange XML, uncompressed.
                                    List<string> daten = CGMEinzelmessung.ladeDatenAlsXml(datCGM, angabenExperte.Item1, angabenExperte.Item2);
                                    ladeDaten(daten[1], daten[0], false);
                                }
                            }
                        }
                    });
                }
            });
            beendeDatenbank();
        }
        /// <summary>
        /// Reads a patient id and a date from a sensor file name of the form ..._id_eightdigits_...
        /// and returns a fallback date and id 0 when they cannot be read. The leading .* is greedy,
        /// so the last such group in the name wins; for "a_42_&lt;eight digits&gt;_b.txt" the id is
        /// 42. Group 1 may be empty, and TryParse then leaves the id at 0. The eight digits are
        /// split as a four-digit year, two-digit month and two-digit day, and a date the DateTime
        /// constructor rejects, such as month 13, leaves the fallback date from the first line.
        /// </summary>
        private Tuple<int, DateTime> ladeAngabenPatientAusSensordatei(string dateiname) {
            DateTime datum = new DateTime(1900, 1, 1);
            Regex pruefung = new(@".*_([\d]*)_([\d]{8})_.*");
            Match ergebnis = pruefung.Match(dateiname);
            int.TryParse(ergebnis.Groups[1].Value, out int patientenid);
            string datumSensor = ergebnis.Groups[2].Value;
            if (!string.IsNullOrEmpty(datumSensor)) {
                try {
                    int jahr = Convert.ToInt32(datumSensor.Substring(0, 4));
                    int monat = Convert.ToInt32(datumSensor.Substring(4, 2));
                    int tag = Convert.ToInt32(datumSensor.Substring(6, 2));
                    datum = new DateTime(jahr, monat, tag);
                } catch (Exception) {
                }
            }

            return new Tuple<int, DateTime>(patientenid, datum);
        }
    /// <summary>
    /// Adds each file to the archive under its bare file name and deletes the source files only
    /// after all entries have been added, so a failure while adding throws before anything is
    /// deleted.
    /// </summary>
    private void verarbeiteDateienDatenbankexport(ZipArchive zipDatei, params string[] dateien) {
            foreach (string dateiPfad in dateien) {
                zipDatei.CreateEntryFromFile(dateiPfad, Path.GetFileName(dateiPfad));
            }

            foreach (string dateiPruef in dateien) {
                File.Delete(dateiPruef);
            }
        }

        private void verarbeiteCGMSDaten(string pfad, Signatur signatur, string pfadErgebnisSensor, string pfadErgebnisBasalrate,
                                         string pfadErgebnisInsulin, bool basalrateVerarbeiten, bool insulindatenVerarbeiten) {
            // Always passes the protocol file name proto_cgms.txt, which rufePythonAuf expects in
            // Datenbank\Temp afterwards.
            rufePythonAuf(pfad, "proto_cgms.txt", pfadErgebnisSensor, pfadErgebnisBasalrate, pfadErgebnisInsulin,
                          basalrateVerarbeiten, insulindatenVerarbeiten);
        }

        /// <summary>
        /// Runs AufrufPython.exe from the installation folder on one input file and blocks until it
        /// exits, so the calling service operation waits for the whole conversion. A failure to
        /// start the process is only written to the trace. Afterwards the protocol file the process
        /// left in Temp is removed, and errors while doing so are ignored.
        /// </summary>
        private void rufePythonAuf(string pfadDatei, string nameProtokollDatei, string pfadErgebnisSensor, string pfadErgebnisBasalrate,
                                   string pfadErgebnisInsulin, bool basalrateVerarbeiten, bool insulindatenVerarbeiten) {
            string ablageverzeichnis = ladeEinstellung("DirectoryPath") + @"Datenbank\Temp\";
            string pfadProtokolldatei = Path.Combine(ablageverzeichnis, nameProtokollDatei);
            try {
                string pfadPython = Path.Combine(ladeEinstellung("DirectoryPath"), "AufrufPython", "AufrufPython.exe");
                // Paths are quoted so that spaces survive the space-joined command line; the flags
                // are formatted as True or False, and the last argument is always False.
                List<string> aufrufArgumente = new() {
                    pfadDatei.fuegeAnfuehrungszeichenAn(),
                    nameProtokollDatei,
                    pfadErgebnisSensor.fuegeAnfuehrungszeichenAn(),
                    pfadErgebnisBasalrate.fuegeAnfuehrungszeichenAn(),
                    pfadErgebnisInsulin.fuegeAnfuehrungszeichenAn(),
                    Path.GetDirectoryName(ladeEinstellung("DirectoryPath")).fuegeAnfuehrungszeichenAn(),
                    $"{basalrateVerarbeiten}",
                    $"{insulindatenVerarbeiten}",
                    $"{false}"
                };
                ProcessStartInfo proInfos = new() {
                    FileName = pfadPython,
                    Arguments = ZeichenkettenErsetzung.verbindeZeichenketten(" ", aufrufArgumente.ToArray()),
                    UseShellExecute = true,
                    WorkingDirectory = ladeEinstellung("DirectoryPath") + @"Datenbank",
                    CreateNoWindow = true
                };
                Process pro = new() {
                    StartInfo = proInfos
                };
                pro.Start();
                pro.WaitForExit();
            } catch (Exception ex) {
                Trace.WriteLine(ex.Message ?? "");
            }

            if (File.Exists(pfadProtokolldatei)) {
                try {
                    string datTab = File.ReadAllText(pfadProtokolldatei);
                    File.Delete(pfadProtokolldatei);
                } catch (Exception) {
                }
            }
        }

        /// <summary>
        /// übergibt Aufgaben- und Austauschdatei an den Datenzugriff und liefert das komprimierte Ergebnis
        /// </summary>
        private string ladeDaten(string xmlAufgabenDatei, string xmlAustauschDatei, bool komprimiert) {
            // The public overload passes compressed input (true), while
            // importiereVorhandeneCGMSDaten passes plain XML (false); the result is compressed in
            // both cases.
            if (komprimiert) {
                xmlAufgabenDatei = Komprimierung.dekomprimiereZeichenkette(xmlAufgabenDatei);
                xmlAustauschDatei = Komprimierung.dekomprimiereZeichenkette(xmlAustauschDatei);
            }

            // LCXMLERGEBNIS carries the exchange structure in and the result out, so it is read
            // again after zugriffvfp.
            dpvZugriff.LCXMLAUFGABEN = xmlAufgabenDatei;
            dpvZugriff.LCXMLERGEBNIS = xmlAustauschDatei;
            // A failure in zugriffvfp is reported, and whatever LCXMLERGEBNIS then holds is still
            // compressed and returned.
            try {
                dpvZugriff.zugriffvfp();
            } catch (Exception e) {
                Fehlermeldungen.meldungNormal(e);
            }

            return Komprimierung.komprimiereZeichenkette(dpvZugriff.LCXMLERGEBNIS);
        }

        private bool pruefeMaximaleLaengePfad(string pfad) {
            bool ueberschritten = false;
            // 260 characters is the classic Windows path limit: a 261-character path returns true,
            // while null or empty returns false.
            if (!string.IsNullOrEmpty(pfad) && pfad.Length > 260) {
                ueberschritten = true;
            }

            return ueberschritten;
        }

        public void setzePfadSignatur(Signatur signatur) {
            // Combines the data folder under DirectoryPath with the folder name the signature
            // supplies.
            dpvZugriff.setzesignaturpfad(ladeEinstellung("DirectoryPath") + @"Datenbank\Daten", signatur.HoleOrdnerSignatur());
        }

        /// <summary>
        /// Ermittelt das Installationsverzeichnis des Servers
        /// </summary>
        /// <returns></returns>
        public string HoleServerInstallationsverzeichnis() {
            return ladeEinstellung("DirectoryPath");
        }

        public string HoleVerzeichnisDatensicherungIntern() {
            // Internal backups are kept in Datenbank\data_old under the installation folder;
            // PruefeErstellungDatensicherungIntern and ErstelleDatensicherungIntern both use this
            // folder.
            return Path.Combine(HoleServerInstallationsverzeichnis(), "Datenbank", "data_old");
        }

        public string info() {
            return $"DPVServerdienste - {DateTime.Now}";
        }

        #region Datenbankfunktionalität

        /// <summary>
        /// Startet den Server für den angegebenen Client
        /// </summary>
        public void starteServer(Guid clientGuid) {
            // Order matters: the shared list and timer must exist before this session registers,
            // and the database is started last.
            initialisierungen();
            guidClient = clientGuid;
            // OperationContext.Current is null outside a WCF call, so the session is then neither
            // given a callback channel nor added to the list, but the database is still started.
            if (OperationContext.Current != null) {
                rueckruf = OperationContext.Current.GetCallbackChannel<IServerDiensteRueckruf>();
                // Adding to the list can raise ListeGeaendert, which enables the shared timer.
                _listeServerDienste.fuegeServerHinzu(this);
            }
            starteDatenbank();
        }

        public void beendeDatenbankverbindung(Guid guidClient) {
            // Only removes the session with that guid from the shared list; the COM object of this
            // instance is not released here.
            _listeServerDienste.entferneServer(guidClient);
        }

        private void starteDatenbank() {
            dpvZugriff.StarteComServer();
        }
        /// <summary>
        /// Wird beim Herunterfahren der Clients aufgerufen
        /// </summary>
        public void beendeServer() {
            // Releases this session's data access object first and then removes the session from
            // the shared list.
            beendeDatenbank();
            _listeServerDienste.entferneServer(this);
        }

        public void beendeDatenbank() {
            // The null check makes a second call do nothing, because the field is set to null at
            // the end.
            if (dpvZugriff != null) {
                dpvZugriff.BeendeComServer();
                // ReleaseComObject is called only when the object is a COM wrapper, since Marshal
                // throws for other objects.
                if (Marshal.IsComObject(dpvZugriff)) {
                    Marshal.ReleaseComObject(dpvZugriff);
                }

                dpvZugriff = null!;
            }
        }
        /// <summary>
        /// Holt die aktuelle Serverversion
        /// </summary>
        /// <returns></returns>
        public Version serverVersion() {
            return SystemInformationen.holeVersionServer();
        }

        #endregion

        #region Dateioperationen

        /// <summary>
        /// erstellt einen Dateinamen für das zu ladende Dokument
        /// </summary>
        /// <param name="ordnerPruefung">der Ordner in dem der Name nicht enthalten sein darf</param>
        /// <param name="dateiEndung">die Endung der Datei</param>
        /// <returns></returns>
        public string ErstelleDateiname(string ordnerPruefung, string dateiEndung) {
            // GetRandomFileName returns a random 8.3 name; its extension is dropped and
            // dateiEndung appended, so ".pdf" gives a name like "k3x9q2ab.pdf", while "pdf"
            // without the dot is appended directly. The loop draws again until no file of that
            // name exists in DirectoryPath\ordnerPruefung.
            string dateiName = Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + dateiEndung;
            while (File.Exists(Path.Combine(ladeEinstellung("DirectoryPath"), ordnerPruefung, dateiName))) {
                dateiName = Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + dateiEndung;
            }

            return dateiName;
        }

        public MemoryStream ladeDatei(string virtuellerPfad) {
            // Path.Combine returns a rooted second argument unchanged, so the liegtImOrdner check
            // below is what keeps the result under DirectoryPath.
            string dateiPfad = Path.Combine(ladeEinstellung("DirectoryPath"), virtuellerPfad);
            // Returns null both for a missing file and for a path outside the installation folder.
            if (!File.Exists(dateiPfad) || !DatensicherungTransferDienst.liegtImOrdner(ladeEinstellung("DirectoryPath"), dateiPfad)) {
                return null;
            }

            dateiTransferAngefragt(dateiPfad);

            // After CopyTo the stream position is at its end, so a reader must seek back to the
            // start.
            MemoryStream dateiStrom = new();
            using (FileStream lesender = new(dateiPfad, FileMode.Open, FileAccess.Read)) {
                lesender.CopyTo(dateiStrom);
            }

            return dateiStrom;
        }

        /// <summary>
        /// Speichert eine Datei im virtuellen Pfad, der vom Server ermittelt wird
        /// </summary>
        /// <param name="nachricht">die zu verarbeitende Nachricht</param>
        public void speicherDatei(QuaroVio.DatenKontrakt.NachrichtenKontrakt.DatenTransferNachricht nachricht) {
            // Joined by concatenation, unlike ladeDatei, so the virtual path is appended directly
            // to the DirectoryPath text.
            string dateiPfad = ladeEinstellung("DirectoryPath") + nachricht.virtuellerPfad;
            if (!DatensicherungTransferDienst.liegtImOrdner(ladeEinstellung("DirectoryPath"), dateiPfad)) {
                // A path outside DirectoryPath throws instead of returning quietly as the read and
                // delete calls do.
                throw new ArgumentException("Ungültiger virtueller Pfad.", nameof(nachricht));
            }

            if (File.Exists(dateiPfad)) {
                File.Delete(dateiPfad);
            }

            // The target folder must already exist; the FileStream throws if it does not.
            using (FileStream schreibe = new(dateiPfad, FileMode.Create)) {
                nachricht.dateiStrom.CopyTo(schreibe);
            }

            // Subscribers are told only after the file has been fully written and closed.
            gesendeteDateiHochgeladen(dateiPfad);
        }
        /// <summary>
        /// Löscht eine bestehende Datei im virtuellen Pfad
        /// </summary>
        /// <param name="virtuellerPfad">der virtuelle Pfad, der vom DatenServer gelöscht werden soll</param>
        public void loescheDatei(string virtuellerPfad) {
            string dateiPfad = Path.Combine(ladeEinstellung("DirectoryPath"), virtuellerPfad);
            // Missing files and paths outside the installation folder are ignored without an
            // error.
            if (File.Exists(dateiPfad) && DatensicherungTransferDienst.liegtImOrdner(ladeEinstellung("DirectoryPath"), dateiPfad)) {
                // The event is raised before deleting, so handlers still see the file.
                gesendeteDateiGeloescht(dateiPfad);
                File.Delete(dateiPfad);
            }
        }

        /// <summary>
        /// kopiert eine Datei vom Quell-Pfad in den Ziel-Pfad
        /// die Pfade sind virtuelle Pfade, daher findet auch die Ermittlung der realen Pfade statt
        /// </summary>
        /// <param name="pfadDateiQuelle">die virtuelle Quelldatei</param>
        /// <param name="pfadDateiZiel">die virtuelle Zieldatei</param>
        public FehlerDateiKopieren KopiereDatei(string pfadDateiQuelle, string pfadDateiZiel, bool sollUeberschriebenWerden) {
            FehlerDateiKopieren ergebnis = FehlerDateiKopieren.KeinFehler;

            string pfadQuelldatei = Path.Combine(ladeEinstellung("DirectoryPath"), pfadDateiQuelle);
            string pfadZieldatei = Path.Combine(ladeEinstellung("DirectoryPath"), pfadDateiZiel);
            try {
                // Only the target path is checked for length; a target over 260 characters returns
                // PfadZuLang before any copy.
                if (pruefeMaximaleLaengePfad(pfadZieldatei)) {
                    return FehlerDateiKopieren.PfadZuLang;
                }

                if (!DatensicherungTransferDienst.liegtImOrdner(ladeEinstellung("DirectoryPath"), pfadQuelldatei) || !DatensicherungTransferDienst.liegtImOrdner(ladeEinstellung("DirectoryPath"), pfadZieldatei)) {
                    // A source or target outside the installation folder is reported as
                    // UnbekannterFehler.
                    return FehlerDateiKopieren.UnbekannterFehler;
                }

                // With sollUeberschriebenWerden false an existing target makes File.Copy throw,
                // which also ends as UnbekannterFehler.
                File.Copy(pfadQuelldatei, pfadZieldatei, sollUeberschriebenWerden);
            } catch (Exception e) {
                Trace.WriteLine(e);
                ergebnis = FehlerDateiKopieren.UnbekannterFehler;
            }

            return ergebnis;
        }

        /// <summary>
        /// Erfragt beim DatenServer, ob eine bestimmteDatei vorhanden ist.
        /// </summary>
        /// <param name="virtuellerPfad">die zu prüfende Datei</param>
        /// <returns></returns>
        public bool dateiVorhanden(string virtuellerPfad) {
            string lokalerDateiname = Path.Combine(ladeEinstellung("DirectoryPath"), virtuellerPfad);
            return File.Exists(lokalerDateiname) && DatensicherungTransferDienst.liegtImOrdner(ladeEinstellung("DirectoryPath"), lokalerDateiname);
        }
        #endregion

        #region Lesen-Speichern von Informationen

        /// <summary>
        /// lädt Informationen aus der Datenbank
        /// </summary>
        /// <param name="xmlAufgabenDatei">komprimiertes XML mit Aufgabenstellung (Tabellenname, Bezeichnungsfeld)</param>
        /// <param name="xmlAustauschDatei">gibt die XML-Strukturdatei wieder, um Informationen anzugeben</param>
        /// <returns></returns>
        public string ladeDaten(string xmlAufgabenDatei, string xmlAustauschDatei) {
            // Public calls always send compressed XML, hence true.
            return ladeDaten(xmlAufgabenDatei, xmlAustauschDatei, true);
        }

        public bool datenSatzSperren(string xmlAufgabenDatei) {
            // Only the task XML is set; LCXMLERGEBNIS is not reset, so it still holds what the
            // previous call on this instance left there.
            dpvZugriff.LCXMLAUFGABEN = Komprimierung.dekomprimiereZeichenkette(xmlAufgabenDatei);
            
            // Unlike ladeDaten, a failure here is not caught and reaches the caller.
            dpvZugriff.zugriffvfp();
            return dpvZugriff.LCERGEBNIS;
        }

        /// <summary>
        /// Lädt die Dateien des Briefkopfs und verpackt sie in ein Zip-Archiv
        /// </summary>
        /// <returns></returns>
        public MemoryStream ladeBriefkopf(Signatur signatur) {
            MemoryStream briefkopf = new();
            // leaveOpen true keeps the MemoryStream usable after the archive is disposed, and
            // disposing writes the zip directory. The returned stream is positioned at its end.
            using (ZipArchive archiv = new(briefkopf, ZipArchiveMode.Create, true)) {
                foreach (string datei in Directory.GetFiles(Path.Combine(ladeEinstellung("DirectoryPath"), @"Ressourcen\Arztbrief"), "*.*")) {
                    archiv.CreateEntryFromFile(datei, Path.GetFileName(datei));
                }
            }
            return briefkopf;
        }

        /// <summary>
        /// Importiert den Briefkopf und überschreibt die alten Dateien
        /// </summary>
        /// <param name="speicherstrom">ein Speicherstrom, der ein Zip-Archiv mit den Dateien des Briefkopfs enthält</param>
        public void importiereBriefkopf(MemoryStream speicherstrom) {
            // The caller's stream may be positioned at its end, so it is rewound before the
            // archive is read.
            speicherstrom.Seek(0, SeekOrigin.Begin);
            using (ZipArchive archiv = new(speicherstrom)) {
                foreach (ZipArchiveEntry eintrag in archiv.Entries) {
                    string neuePfad = Path.Combine(ladeEinstellung("DirectoryPath"), @"Ressourcen\Arztbrief", eintrag.FullName);
                    // Entries whose resolved path lies outside the letterhead folder are skipped;
                    // the others overwrite existing files of the same name.
                    if (DatensicherungTransferDienst.liegtImOrdner(Path.Combine(ladeEinstellung("DirectoryPath"), @"Ressourcen\Arztbrief"), neuePfad)) {
                        eintrag.ExtractToFile(neuePfad, true);
                    }
                }
            }
        }

        public void speichereDaten(string aufgabentext, string zuSpeichern) {
            // Both arguments arrive compressed; nothing is returned, and a failure in zugriffvfp
            // reaches the caller.
            dpvZugriff.LCXMLAUFGABEN = Komprimierung.dekomprimiereZeichenkette(aufgabentext);
            dpvZugriff.LCXMLERGEBNIS = Komprimierung.dekomprimiereZeichenkette(zuSpeichern);

            dpvZugriff.zugriffvfp();
        }

        public int holeNeueID(string tabelle, string bezeichnungId, string sortierFeld) {
            // The table, id field and sort field are handed over as properties, and HoleNeueID
            // then reads them to produce the next id.
            dpvZugriff.LCSPERRTABELLE = tabelle;
            dpvZugriff.LCSPERRFELDBEZ = bezeichnungId;
            dpvZugriff.LCSORTFELD = sortierFeld;

            return dpvZugriff.HoleNeueID();
        }

        public void setzeIDZurueck(int idZumZuruecksetzen, string bezeichnungFeldId) {
            // The id to reset and its field name are passed as properties before SetzeIDZurueck
            // reads them.
            dpvZugriff.LNSPERRID = idZumZuruecksetzen;
            dpvZugriff.LCSPERRFELDBEZ = bezeichnungFeldId;

            dpvZugriff.SetzeIDZurueck();
        }

        #endregion

        #region Datensicherung

        /// <summary>
        /// Lets the data access object write a backup file and returns its contents in memory,
        /// deleting the file afterwards. An empty path or a missing file returns null. The public
        /// overload passes true for berechnungCOACHKey, and the internal server backup passes
        /// false.
        /// </summary>
        private MemoryStream erstelleSicherung(bool anonym, bool berechnungCOACHKey) {
            dpvZugriff.LCANONYM = anonym;

            string pfadZielverzeichnis = ladeEinstellung("DirectoryPath");
            string pfadSicherungsdatei = dpvZugriff.Datesicherung(pfadZielverzeichnis, berechnungCOACHKey);
            if (!pfadSicherungsdatei.Equals("")) {
                if (File.Exists(pfadSicherungsdatei)) {
                    MemoryStream daSpeicherstrom = new();
                    FileStream sicherungsStrom = new(pfadSicherungsdatei, FileMode.Open, FileAccess.Read);
                    // The returned stream is positioned at its end after this copy.
                    sicherungsStrom.CopyTo(daSpeicherstrom);
                    sicherungsStrom.Close();
                    File.Delete(pfadSicherungsdatei);
                    return daSpeicherstrom;
                }
            }

            return null;
        }
        public MemoryStream erstelleSicherung(bool anonym) {
            return erstelleSicherung(anonym, true);
        }

        #endregion

        #region PatienentransferFunktionalität

        /// <summary>
        /// Erstellt einen Patiententransfer mit angegebener Liste von PatientenID
        /// </summary>
        public MemoryStream erstellePatiententransfer(string listePatienten, artVerarbeitungInterneNotizen verarbeitungNotizenIntern) {
            // The procedure named "transfer" receives "patientenexport" as its first parameter and
            // the patient list and note handling as further parameters, and returns the folder it
            // filled; an empty result returns null.
            const string sicherungsMethode = "transfer";
            const string prozedurName = "patientenexport";
            string verzeichnisErstellung = (string)rufeProzedurAuf(sicherungsMethode, prozedurName, listePatienten, verarbeitungNotizenIntern, null, null, null, null, null, null, null);
            
            MemoryStream strom = null!;
            if (!string.IsNullOrWhiteSpace(verzeichnisErstellung)) {
                strom = new MemoryStream();
                try {
                    using ZipOutputStream zip = new(strom);
                    // Compression level 5 on SharpZipLib's 0 to 9 scale.
                    zip.SetLevel(5);
                    // IsStreamOwner false makes disposing the ZipOutputStream finish the archive
                    // without closing the MemoryStream that is returned.
                    zip.IsStreamOwner = false;
                    // The password is the UTF-8 text of the constant KODIERUNGTRANSFERNEU, which
                    // speicherePatiententransfer also tries when unpacking.
                    zip.Password = Encoding.UTF8.GetString(Konstanten.Sonstige.KODIERUNGTRANSFERNEU);
                    // The offset cuts the base folder and its separator from entry names: for
                    // "C:\t\x" (6 characters) it is 7, so "C:\t\x\a.txt" becomes "a.txt"; with
                    // "C:\t\x\" (7 characters) it is 7 as well.
                    int versatz = verzeichnisErstellung.Length + (!verzeichnisErstellung.EndsWith("\\") ? 1 : 0);
                    PackeVerzeichnis(verzeichnisErstellung, zip, versatz);
                } catch (Exception e) {
                    // On a packing error the error is reported and the partly written stream is
                    // still returned.
                    Fehlermeldungen.meldungNormal(e);
                }
            }

            return strom;
        }

        /// <summary>
        /// packt alle Dateien eines Verzeichnisses samt Unterverzeichnissen in das Zip-Archiv
        /// </summary>
        /// <param name="verzeichnis">das zu packende Verzeichnis</param>
        /// <param name="zip">das Zip-Archiv</param>
        /// <param name="offset">Länge des Basispfads, der in den Eintragsnamen entfällt</param>
        private void PackeVerzeichnis(string verzeichnis, ZipOutputStream zip, int offset) {
            // Writes the files of a folder first and then recurses into its subfolders with the
            // same offset, so entry names keep their path relative to the top folder. CleanName
            // turns the remaining backslashes into forward slashes. A 256-bit AES key size
            // encrypts each entry with the stream's password.
            foreach (string dateiPfad in Directory.GetFiles(verzeichnis)) {
                FileInfo dateiInfo = new(dateiPfad);
                ZipEntry eintrag = new(ZipEntry.CleanName(dateiPfad.Substring(offset))) {
                    DateTime = dateiInfo.LastWriteTime,
                    Size = dateiInfo.Length,
                    AESKeySize = 256
                };
                zip.PutNextEntry(eintrag);
                byte[] puffer = new byte[4096];
                using (FileStream quelle = File.OpenRead(dateiPfad)) {
                    StreamUtils.Copy(quelle, zip, puffer);
                }
                zip.CloseEntry();
            }

            foreach (string unterverzeichnis in Directory.GetDirectories(verzeichnis)) {
                PackeVerzeichnis(unterverzeichnis, zip, offset);
            }
        }


        /// <summary>
        /// schreibt den Patiententransfer in den Datenordner des Servers
        /// </summary>
        /// <param name="speicherStromPatiententransfer">der Speicherstrom mit dem Patiententransfer</param>
        /// <param name="signatur">die Signatur des DPV-Abschnitts</param>
        public string speicherePatiententransfer(MemoryStream speicherStromPatiententransfer, Signatur signatur) {
            // Each transfer is unpacked into a new random folder under patiententransfer in the
            // signature's data folder, and that relative subfolder is what the caller gets back.
            string subOrdner = @"patiententransfer\" + Pfad.OrdnerNameZufaellig();
            string strSignatur = signatur.HoleOrdnerSignatur();
            string zielverzeichnis = Path.Combine(ladeEinstellung("DirectoryPath"), @"Datenbank\Daten\" + strSignatur, subOrdner);
            List<string> datenstruktur = new();
            // The old password is tried first and the new one second, so archives made with either
            // constant can be opened.
            datenstruktur.Add(Encoding.UTF8.GetString(Konstanten.Sonstige.KODIERUNGTRANSFERALT));
            datenstruktur.Add(Encoding.UTF8.GetString(Konstanten.Sonstige.KODIERUNGTRANSFERNEU));
            bool erfolgreich = false;
            foreach (string passwortDatei in datenstruktur) {
                // Each attempt works on a fresh copy, so a failed attempt leaves neither the input
                // stream nor the next attempt in a half-read state.
                speicherStromPatiententransfer.Seek(0, SeekOrigin.Begin);
                using MemoryStream kopie = new();
                speicherStromPatiententransfer.CopyTo(kopie);
                kopie.Seek(0, SeekOrigin.Begin);

                try {
                    // Overwrites existing files, uses no file or folder filters, restores file
                    // times and refuses entries with parent-relative paths.
                    new FastZip {
                        Password = passwortDatei
                    }.ExtractZip(kopie, zielverzeichnis, FastZip.Overwrite.Always, null, string.Empty, string.Empty, true, false, false);
                } catch (ZipException) {
                    continue;
                }

                erfolgreich = true;
                break;
            }

            // The update process is started and waited for even when no password worked; the empty
            // return value is what signals the failure.
            Process proUebertragen = new() {
                StartInfo = ProzessErstellung.erstelleProzessInformationenDPVAktualisierung("patiententransfer", ladeEinstellung("DirectoryPath") + @"Datenbank", zielverzeichnis.fuegeAnfuehrungszeichenAn(), string.Empty)
            };
            proUebertragen.Start();
            proUebertragen.WaitForExit();
            
            return !erfolgreich ? string.Empty : subOrdner;
        }

        #endregion

        #region Datensicherung

        /// <summary>
        /// prüft, ob eine Datensicherung des Datenbestandes auf der Serverplatte erzeugt wurde
        /// das Alter der Datensicherung beträgt dabei 10 Tage, wenn keine vorhanden ist
        /// </summary>
        public bool PruefeErstellungDatensicherungIntern(Signatur signatur) {
            // Finds the newest creation time among the fdpv_<signature>_*.zip files and asks for a
            // new backup when it is more than 10 whole days old. With no matching file the time
            // stays at DateTime.MinValue, so the age is huge and the result is true. Days counts
            // whole days: 11 days gives true, while 10 days and 23 hours gives false. Any error,
            // such as a missing backup folder, is reported and returns false.
            bool erstelleSicherung = false;
            try {
                string pfadVerzeichnisIntern = HoleVerzeichnisDatensicherungIntern();
                string dateiNameBasis = "fdpv_" + signatur + "_";
                List<string> dateiPfadsicherungen = Directory.GetFiles(pfadVerzeichnisIntern, dateiNameBasis + "*.zip").ToList();
                DateTime zeitpunktGesucht = DateTime.MinValue;
                foreach (string dateiPfad in dateiPfadsicherungen) {
                    zeitpunktGesucht = zeitpunktGesucht < File.GetCreationTime(dateiPfad) ? File.GetCreationTime(dateiPfad) : zeitpunktGesucht;
                }

                TimeSpan altererVorhandeneDatei = DateTime.Now - zeitpunktGesucht;
                erstelleSicherung = altererVorhandeneDatei.Days > 10;
            } catch (Exception e) {
                Fehlermeldungen.meldungNormal(e);
            }

            return erstelleSicherung;
        }
        /// <summary>
        /// erstellt eine Datensicherung auf der Festplatte des Servers
        /// </summary>
        public void ErstelleDatensicherungIntern(Signatur signatur) {
            try {
                // Not anonymised and without the COACH key calculation, unlike the public
                // erstelleSicherung overload.
                MemoryStream speicherstromDatensicherung = erstelleSicherung(false, false);
                if (speicherstromDatensicherung != null) {
                    speicherstromDatensicherung.Seek(0, SeekOrigin.Begin);
                    // The name starts with the same fdpv_<signature>_ prefix that
                    // PruefeErstellungDatensicherungIntern searches for.
                    string dateiName = "fdpv_" + signatur + "_" + DatumsFunktionen.ZeitpunktSpeicherung(false) + ".zip";
                    FileStream verarbeitungsDatei = File.Create(Path.Combine(HoleVerzeichnisDatensicherungIntern(), dateiName));
                    speicherstromDatensicherung.WriteTo(verarbeitungsDatei);
                    speicherstromDatensicherung.Close();
                    verarbeitungsDatei.Close();
                }
            } catch (Exception e) {
                Fehlermeldungen.meldungNormal(e);
            }
        }

        #endregion

        #region Datensicherungsroutinen

        /// <summary>
        /// lädt in dem von der Datensicherung bereitgestellte DictionFile und lädt anschliessend die Signatur
        /// </summary>
        /// <param name="speicherstromDiction"></param>
        /// <returns></returns>
        public Signatur sicherungZurueckspielenErmittleSignatur(MemoryStream speicherstromDiction) {
            // The dictionary file is written to Datenbank\tmpdiction.dbf, handed to the data
            // access object to read the signature, and then deleted; the incoming stream is closed
            // here.
            string dateiPfadTemp = ladeEinstellung("DirectoryPath") + @"Datenbank\tmpdiction.dbf";
            using (FileStream verarbeitungsDatei = File.Create(dateiPfadTemp)) {
                speicherstromDiction.Seek(0, SeekOrigin.Begin);
                speicherstromDiction.WriteTo(verarbeitungsDatei);
                verarbeitungsDatei.Close();
                speicherstromDiction.Close();
            }

            dpvZugriff.LCSICHERUNGSDATEI = dateiPfadTemp;
            Signatur verarbeitungsSignatur = new(dpvZugriff.ermittleSignaturZurueckspielen());
            // The backup file property is cleared before the temporary file is deleted.
            dpvZugriff.LCSICHERUNGSDATEI = "";
            File.Delete(dateiPfadTemp);
            return verarbeitungsSignatur;
        }
        /// <summary>
        /// lädt das DictionFile und spielt anschliessend die Signatur in den Server ein
        /// </summary>
        /// <param name="speicherstromSignatur"></param>
        /// <returns></returns>
        public Signatur signaturEinspielen(MemoryStream speicherstromSignatur) {
            // Writes the incoming stream to Datenbank\diction.dbf, lets the data access object
            // import the signature from it and deletes the file; the caller's stream is closed
            // here.
            string dateiPfadTemp = ladeEinstellung("DirectoryPath") + @"Datenbank\diction.dbf";
            FileStream verarbeitungsDatei = File.Create(dateiPfadTemp);
            speicherstromSignatur.Seek(0, SeekOrigin.Begin);
            speicherstromSignatur.WriteTo(verarbeitungsDatei);
            speicherstromSignatur.Close();
            verarbeitungsDatei.Close();
            dpvZugriff.LCSICHERUNGSDATEI = dateiPfadTemp;
            Signatur verarbeitungssignatur = new(dpvZugriff.signatureinspielen());
            File.Delete(dateiPfadTemp);
            return verarbeitungssignatur;
        }

        public void signaturAnmelden(MemoryStream speicherstromSignatur, string sprache) {
            // Uses the same diction.dbf path as signaturEinspielen, so two sessions running both
            // at once write the same file.
            string dateiPfadTemp = ladeEinstellung("DirectoryPath") + @"Datenbank\diction.dbf";
            FileStream verarbeitungsDatei = File.Create(dateiPfadTemp);
            speicherstromSignatur.Seek(0, SeekOrigin.Begin);
            speicherstromSignatur.WriteTo(verarbeitungsDatei);
            speicherstromSignatur.Close();
            verarbeitungsDatei.Close();
            dpvZugriff.LCSICHERUNGSDATEI = dateiPfadTemp;
            dpvZugriff.neueSignaturanlegen(sprache);
            File.Delete(dateiPfadTemp);
        }

        #endregion

        #region Percentilefunktionalität

        public string ladePercentil(string feld, double wert, double alter, string geschlecht) {
            // The data access object takes the value before the field name, so the argument order
            // differs from this method's.
            return dpvZugriff.ladePercentil(wert, feld, alter, geschlecht);
        }

        #endregion

        #region ProzedurFunktionalität
        public object rufeProzedurAuf(string bezeichnungProzedur, object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10) {
            // Forwards the procedure label and ten positional parameters; callers pass null for
            // the parameters they do not use.
            return dpvZugriff.rufeProzedurAufParameter(bezeichnungProzedur, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10);
        }
        #endregion

        #region Datenbankfiles
   public MemoryStream ladeDatenbankdatei(string formatExport, string artExport, ExportDatenbankBasis datei, string artExportEigeneAuswertungen) {
        // The "datenexport" procedure writes the export and returns its path or a wildcard
        // pattern; an empty result returns null.
        string pfadDatei = (string)rufeProzedurAuf("datenexport", "datenexport", formatExport, artExport, datei.nurDateiname, datei.pfadMitDaten, artExportEigeneAuswertungen, null, null, null, null);
   
        MemoryStream strom = null;
        if (!string.IsNullOrEmpty(pfadDatei)) {
            strom = new MemoryStream();
            try {
                using (ZipArchive zipDatei = new(strom, ZipArchiveMode.Create, true)) {
                    // A path ending in "_*.xml" is a pattern: for "...\tab_*.xml" every file
                    // matching tab_*.xml in that folder is zipped and then deleted.
                    if (pfadDatei.ToLower().EndsWith(@"_*.xml")) {
                        foreach (string dateiPruef in Directory.GetFiles(Path.GetDirectoryName(pfadDatei), Path.GetFileName(pfadDatei)).ToList()) {
                            zipDatei.CreateEntryFromFile(dateiPruef, Path.GetFileName(dateiPruef));
                        }

                        // lösche die exportierten Dateien im Ordner
                        DirectoryInfo alleDateien = new(Path.GetDirectoryName(pfadDatei));

                        foreach (FileInfo di in alleDateien.EnumerateFiles(Path.GetFileName(pfadDatei))) {
                            di.Delete();
                        }
                    } else {
                        // A .dbf export with a companion .fpt memo file, derived by
                        // ErsetzeDateiendung, is zipped together with it; otherwise only the
                        // single file is zipped, and in both cases the exported files are deleted
                        // afterwards.
                        if (pfadDatei.ToLower().EndsWith(".dbf") && File.Exists(Pfad.ErsetzeDateiendung(pfadDatei, ".fpt"))) {
                            verarbeiteDateienDatenbankexport(zipDatei, pfadDatei, Pfad.ErsetzeDateiendung(pfadDatei, ".fpt"));
                        } else {
                            verarbeiteDateienDatenbankexport(zipDatei, pfadDatei);
                        }
                    }
                }
            } catch (Exception e) {
                // On failure the error is reported and the stream, possibly incomplete, is still
                // returned.
                Fehlermeldungen.meldungNormal(e);
            }
        }

        return strom;
    }
   
    /// <summary>
    /// Liefert eine Liste von allen vorhandenen Datenbankfiles
    /// </summary>
    /// <returns></returns>
    public ExportDatenbankListe LadeListeDatenbankdateien(Signatur signatur, bool mitSensordaten) {
        // Lists the .dbf files of the signature's data folder, minus the excluded names, plus the
        // custom mask files under em, the fixed system\einheitdef.dbf entry and, on request, the
        // sensor tables under cgms. The result is sorted by nurDateiname. Any error is reported
        // and null is returned.
        ExportDatenbankListe verarbeitungsListe = null;
        List<string> listeAusschluss = new() {
                                                 "aenderng", "laborwerte"
                                             };
        try {
            string pfadDatenbanken = signatur.HoleOrdnerSignatur();
            // An empty signature folder adds no separator, so the files are taken directly from
            // Datenbank\Daten\.
            if (!string.IsNullOrEmpty(pfadDatenbanken)) {
                pfadDatenbanken += @"\";
            }

            ExportDatenbankListe daDateien = new();
            daDateien.AddRange(Directory.GetFiles(ladeEinstellung("DirectoryPath") + @"Datenbank\Daten\" + pfadDatenbanken, "*.dbf").Select(y => new ExportDatenbankPatientendaten {
                                                                                                                                                               nameDatei = y
                                                                                                                                                           }).
                                         Where(x => !listeAusschluss.Contains(x.nurDateiname.ToLower())).ToList());
            daDateien.AddRange(Directory.GetFiles(ladeEinstellung("DirectoryPath") + @"Datenbank\Daten\" + pfadDatenbanken, @"em\*.dbf").Select(y => new ExportDatenbankEigeneMaske {
                                                                                                                                                      nameDatei = y
                                                                                                                                                  }).
                                         ToList());
            // Added without checking whether the file exists.
            daDateien.Add(new ExportDatenbankSystem {
                                                        nameDatei = ladeEinstellung("DirectoryPath") + @"Datenbank\Daten\" + pfadDatenbanken + @"system\einheitdef.dbf"
                                                    });
            if (mitSensordaten) {
                daDateien.AddRange(Directory.GetFiles(ladeEinstellung("DirectoryPath") + @"Datenbank\Daten\" + pfadDatenbanken, @"cgms\*.dbf").Select(y => new ExportDatenbankCGM {
                                                                                                                                                            nameDatei = y
                                                                                                                                                        }).
                                             ToList());
            }

            verarbeitungsListe = new ExportDatenbankListe();
            verarbeitungsListe.AddRange(daDateien.OrderBy(x => x.nurDateiname));
        } catch (Exception e) {
            Fehlermeldungen.meldungNormal(e);
        }

        return verarbeitungsListe;
    }

        /// <summary>
        /// Liefert eine Liste von allen vorhandenen Statistikdateien
        /// </summary>
        /// <returns></returns>
        public ExportDatenbankListe ladeListeStatistikdateien() {
            ExportDatenbankListe verarbeitungsListe = new();

            string dateien = (string)rufeProzedurAuf("statistik", "ladeStatistikDateien", null, null, null, null, null, null, null, null, null);
            // The procedure returns a comma-separated list; RemoveEmptyEntries drops empty parts,
            // so "a.dbf,,b.dbf" gives two entries.
            verarbeitungsListe.AddRange(dateien.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => new ExportDatenbankStatistik {
                                                                                                        nameDatei = x
                                                                                                    }));
            return verarbeitungsListe;
        }

        #endregion

        #region Controlling
        /// <summary>
        /// Ermittelt alle vorhandenen Festplatten
        /// </summary>
        /// <returns></returns>
        public List<DriveInfo> ladeFestplatten() {
            List<DriveInfo> verarbeitungsListe = new();
            try {
                // On failure the error is reported and an empty list is returned.
                verarbeitungsListe = DriveInfo.GetDrives().ToList();
            } catch (Exception e) {
                Fehlermeldungen.meldungNormal(e);
            }

            return verarbeitungsListe;
        }
        /// <summary>
        /// Ermittelt alle vorhandenen Verzeichnisse
        /// </summary>
        /// <returns></returns>
        public List<DirectoryInfo> ladeVerzeichnisse(string pfad, out VerzeichnisZugriffFehler zugriffFehler) {
            // Each known exception is mapped to an error code and an empty list is returned. The
            // catch order matters: ArgumentNullException must come before ArgumentException, and
            // PathTooLongException and DirectoryNotFoundException before IOException, because each
            // derives from the later type. An unlisted exception is reported while the code stays
            // keinFehler.
            List<DirectoryInfo> verarbeitungsListe = new();
            zugriffFehler = VerzeichnisZugriffFehler.keinFehler;
            try {
                verarbeitungsListe = new DirectoryInfo(pfad).GetDirectories().ToList();
            } catch (ArgumentNullException) {
                zugriffFehler = VerzeichnisZugriffFehler.argumentNullAusnahme;
            }
            catch (ArgumentException) {
                zugriffFehler = VerzeichnisZugriffFehler.argumentAusnahme;
            } catch (PathTooLongException) {
                zugriffFehler = VerzeichnisZugriffFehler.pfadZuLangAusnahme;
            } catch (SecurityException) {
                zugriffFehler = VerzeichnisZugriffFehler.sicherheitsAusnahme;
            } catch (DirectoryNotFoundException) {
                zugriffFehler = VerzeichnisZugriffFehler.verzeichnisNichtGefundenAusnahme;
            } catch (UnauthorizedAccessException) {
                zugriffFehler = VerzeichnisZugriffFehler.nichtAuthorisierterZugriffAusnahme;
            } catch (IOException) {
                zugriffFehler = VerzeichnisZugriffFehler.zugriffsAusnahme;
            } catch (Exception e) {
                Fehlermeldungen.meldungNormal(e);
            }
            return verarbeitungsListe;
        }

        public bool starteImportDienstNeu(bool loescheDateien, Signatur signatur) {
            // Stops the import service when it can be stopped and waits up to 5 seconds,
            // optionally deletes the top-level files in the signature's import folder and in its
            // import history under Temp\dpvimport, then starts the service and waits up to 5
            // seconds. A timeout or other failure in either step is only traced, and the method
            // always returns true.
            ServiceController service = new("QuaroVioImportServer");
            try {
                if (service.CanStop) {
                    TimeSpan timeout = TimeSpan.FromMilliseconds(5000);

                    service.Stop();
                    service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
            }
            catch (Exception e) {
                Trace.WriteLine("Stopp " + e);
            }

            if (loescheDateien) {
                try {
                    string ordnerSignatur = signatur.HoleOrdnerSignatur();
                    List<string> pfadeDateien = new List<string>();
                    string pfadHistorie = Path.Combine(ladeEinstellung("DirectoryPath"), @"Datenbank\Temp\dpvimport", ordnerSignatur);
                    string pfadImportAktivitaet = Path.Combine(ladeEinstellung("DirectoryPath"), @"Datenbank\Daten", ordnerSignatur,
                                                               "import");
                    pfadeDateien.Add(pfadImportAktivitaet);
                    pfadeDateien.Add(pfadHistorie);
                    foreach (string pfad in pfadeDateien)
                    {
                        DirectoryInfo ordner = new DirectoryInfo(pfad);
                        if (ordner.Exists) {
                            // EnumerateFiles without options only covers the top folder, so
                            // subfolders and their files stay in place.
                            foreach (FileInfo datei in ordner.EnumerateFiles("*.*")) {
                                datei.Delete();
                            }
                        }
                    }
                }
                catch (Exception) {
                }
            }
            try {
                TimeSpan timeout = TimeSpan.FromMilliseconds(5000);

                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch (Exception e) {
                Trace.WriteLine("start " + e);
            }
            return true;
        }

        /// <summary>
        /// Holt die Datei mit dem Fehlerprotokoll
        /// </summary>
        /// <returns></returns>
        public MemoryStream holeFehlerprotokoll() {
            // Collects the server, import, general, per-patient and AufrufPython log files into
            // one zip under fixed entry names, adding only files that exist. leaveOpen keeps the
            // returned stream usable, and it is positioned at its end.
            MemoryStream verarbeitungsstrom = new();

            using (ZipArchive zip = new(verarbeitungsstrom, ZipArchiveMode.Create, true)) {
                string pfadServerFehlerdatei = ladeEinstellung("DirectoryPath") + "error.log";
                if (File.Exists(pfadServerFehlerdatei)) {
                    FuegeDateiLesendZuArchivHinzu(zip, pfadServerFehlerdatei, "server_error.log");
                }

                string pfadServerImportdatei = ladeEinstellung("DirectoryPath") + "errorimport.log";
                if (File.Exists(pfadServerImportdatei)) {
                    FuegeDateiLesendZuArchivHinzu(zip, pfadServerImportdatei, "errorimport.log");
                }

                string pPfadAllgemein = Path.Combine(ladeEinstellung("DirectoryPath"), "Datenbank", "fehler.txt");
                if (File.Exists(pPfadAllgemein)) {
                    FuegeDateiLesendZuArchivHinzu(zip, pPfadAllgemein, "fehler.txt");
                }

                string pfadFehlerPatientendateien = Path.Combine(ladeEinstellung("DirectoryPath"), "Datenbank", "Daten");
                foreach (string dateiFehler in Directory.GetFiles(pfadFehlerPatientendateien, "fehler_*.txt")) {
                    FuegeDateiLesendZuArchivHinzu(zip, dateiFehler, Path.GetFileName(dateiFehler));
                }

                string pfadPythonFehlerdatei = Path.Combine(ladeEinstellung("DirectoryPath"), "AufrufPython", "trace.log");
                if (File.Exists(pfadPythonFehlerdatei)) {
                    FuegeDateiLesendZuArchivHinzu(zip, pfadPythonFehlerdatei, "aufrufPython_error.log");
                }
            }

            return verarbeitungsstrom;
        }

         /// <summary>
         /// Copies a file into a new archive entry with the file's last write time;
         /// FileShare.ReadWrite allows reading a log that another process still has open for
         /// writing.
         /// </summary>
         private void FuegeDateiLesendZuArchivHinzu(ZipArchive zip, string dateiname, string dateinameInZip) {
            ZipArchiveEntry eintrag = zip.CreateEntry(dateinameInZip);
            eintrag.LastWriteTime = File.GetLastWriteTime(dateiname);
            using (FileStream quelle = new(dateiname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                using (Stream ziel = eintrag.Open()) {
                    quelle.CopyTo(ziel);
                }
            }
        }

        #endregion

        #region CGMS
        /// <summary>
        /// Stores the uploaded zip in a temporary file and converts each non-diary entry found
        /// inside the signature's cgmsdaten folder with basal rate and insulin output switched on.
        /// A .scj entry brings its diary file along for the conversion. All entries write to the
        /// same three result files, so a later entry replaces an earlier one's output. The results
        /// that exist are packed as sensor.xml, basalrate.xml and insulin.xml, and every temporary
        /// file is removed.
        /// </summary>
        public MemoryStream speichereCGMDaten(MemoryStream cgmDaten, Signatur signatur) {
            cgmDaten.Seek(0, SeekOrigin.Begin);
            string dateiTemp = Pfad.TemporaereDatei(".zip");
            string verzeichnisTemp = ladeEinstellung("DirectoryPath") + @"Datenbank\Temp\";
            string zielverzeichnis = ladeEinstellung("DirectoryPath") + @"Datenbank\Daten\" + signatur.HoleOrdnerSignatur() + "\\cgmsdaten";
            using (FileStream speicherung = File.Create(dateiTemp)) {
                cgmDaten.WriteTo(speicherung);
            }

            MemoryStream speicherstrom = new();
            using (FileStream zipQuelle = new(dateiTemp, FileMode.Open))
            {
                string sensorErgebnis = Pfad.TemporaereDatei(verzeichnisTemp, ".xml");
                string basalrateErgebnis = Pfad.TemporaereDatei(verzeichnisTemp, ".xml");
                string insulinErgebnis = Pfad.TemporaereDatei(verzeichnisTemp, ".xml");
                using (ZipArchive archivQuelle = new(zipQuelle)) {
                    foreach (ZipArchiveEntry eintrag in archivQuelle.Entries) {
                        string dat = Path.Combine(zielverzeichnis, eintrag.FullName);
                        // Diary entries are skipped here because they are only extracted together
                        // with their .scj file; the comparison is exact, and entries that resolve
                        // outside the target folder are skipped.
                        if (Path.GetExtension(dat) != ".dia" && DatensicherungTransferDienst.liegtImOrdner(zielverzeichnis, dat)) {
                            eintrag.ExtractToFile(dat, true);
                            if (File.Exists(dat)) {
                                ZipArchiveEntry eintragDiary = holeEintragDiary(dat, archivQuelle);
                                // A diary entry that would land outside the target folder is
                                // dropped and the conversion runs without it.
                                if (eintragDiary != null && !DatensicherungTransferDienst.liegtImOrdner(zielverzeichnis, Path.Combine(zielverzeichnis, eintragDiary.FullName))) {
                                    eintragDiary = null;
                                }

                                if (eintragDiary != null) {
                                    string datDiary = Path.Combine(zielverzeichnis, eintragDiary.FullName);
                                    eintragDiary.ExtractToFile(datDiary, true);
                                }

                                verarbeiteCGMSDaten(dat, signatur, sensorErgebnis, basalrateErgebnis, insulinErgebnis, true, true);
                                if (eintragDiary != null) {
                                    File.Delete(Path.Combine(zielverzeichnis, eintragDiary.FullName));
                                }
                            }

                            // The extracted file is removed after conversion, so the cgmsdaten
                            // folder keeps no copy of it.
                            File.Delete(dat);
                        }
                    }

                    // leaveOpen keeps the result stream usable after this archive is disposed, and
                    // the source archive is still open while the results are packed.
                    using (ZipArchive ziel = new(speicherstrom, ZipArchiveMode.Create, true)) {
                        List<(string pfadDat, string dateiName)>  dateivorhanden = new() {
                                                                                           (sensorErgebnis, "sensor.xml"),
                                                                                           (basalrateErgebnis, "basalrate.xml"),
                                                                                           (insulinErgebnis, "insulin.xml")
                                                                                       };
                        {
                            foreach (var info in dateivorhanden) {
                                if (File.Exists(info.pfadDat)) {
                                    ziel.CreateEntryFromFile(info.pfadDat, info.dateiName);
                                }
                            }
                        }
                        {
                            foreach (var info in dateivorhanden) {
                                if (File.Exists(info.pfadDat)) {
                                    File.Delete(info.pfadDat);
                                }
                            }
                        }
                    }
                }
            }

            File.Delete(dateiTemp);
            return speicherstrom;
        }

        public string aufbereitungImportdaten(MemoryStream importDateiStrom, Signatur signatur, DateTime zeitpunktFilterVon, DateTime zeitpunktFilterBis) {
            // Extracts the uploaded zip into a new random folder in Temp, keeping only entries
            // that stay inside it, runs the "starteImport" procedure on that folder with the
            // signature and the date range in German date format, deletes the folder with its
            // contents and returns the procedure's result.
            importDateiStrom.Seek(0, SeekOrigin.Begin);
            string ordnerTemp = Path.Combine(ladeEinstellung("DirectoryPath") + @"Datenbank\Temp\", Pfad.OrdnerNameZufaellig());
            if (!Directory.Exists(ordnerTemp)) {
                Directory.CreateDirectory(ordnerTemp);
            }

            using (ZipArchive archiv = new(importDateiStrom)) {
                foreach (ZipArchiveEntry eintrag in archiv.Entries) {
                    if (DatensicherungTransferDienst.liegtImOrdner(ordnerTemp, Path.Combine(ordnerTemp, eintrag.FullName))) {
                        eintrag.ExtractToFile(Path.Combine(ordnerTemp, eintrag.FullName), true);
                    }
                }
            }

            string ermittelterInformationsdatei = (string)rufeProzedurAuf("starteImport", "starteimport", ordnerTemp, signatur.ToString(), Umrechner.holeDatumFormatDeutsch(zeitpunktFilterVon), Umrechner.holeDatumFormatDeutsch(zeitpunktFilterBis), null, null, null, null, null);
            Directory.Delete(ordnerTemp, true);
            return ermittelterInformationsdatei;
        }

            /// <summary>
        /// ermittelt in dem angehängten Zipfile den angehängten Diary Eintrag
        /// </summary>
        /// <param name="dateiNameVerarbeitung">der Name der Zip-Datei</param>
        /// <param name="zipDatei">das Zip-File</param>
        /// <returns></returns>
        private ZipArchiveEntry holeEintragDiary(string dateiNameVerarbeitung, ZipArchive zipDatei) {
            // Only .scj files get a diary, and it is the first .dia entry of the whole archive,
            // whatever its name: in an archive holding a.scj, b.scj and x.dia, both .scj files get
            // x.dia.
            if (Path.GetExtension(dateiNameVerarbeitung) == ".scj") {
                return zipDatei.Entries.Where(x => Path.GetExtension(x.FullName) == ".dia").FirstOrDefault();
            }

            return null;
        }
        #endregion

        #region Aktualisieren

        public List<string> erstelleListeVerwendeteTabellenNamen() {
            string pfad = ladeEinstellung("DirectoryPath");
            // Path.Combine with one argument returns it unchanged, so the path comes from
            // concatenation and needs DirectoryPath to end with a separator. The search covers
            // every subfolder of Datenbank\Update.
            string[] dateien = Directory.GetFileSystemEntries(Path.Combine(pfad + @"Datenbank\Update"), "*.dbf", SearchOption.AllDirectories);
            // Names are lowercased without extension, so "sub\Patient.DBF" gives "patient";
            // duplicates from different subfolders are kept.
            return dateien.ToList().Select(x => Path.GetFileNameWithoutExtension(x).ToLower()).ToList();
        }
        #endregion
    }
}
