/*
 * Sets up a data folder for clinic KLINIK1 with a clinic table, import settings, an XSLT file and
 * two input files, then starts the import service executable under mono-service against a server
 * host that records the body of every incoming rufeProzedurAuf message. The service's
 * configuration is rewritten to use the test folder and the test port. The test waits up to 60
 * seconds for a recorded call containing "starteimport", kills the process, and checks the call's
 * arguments in order: procedure names, the XSLT output, the file path and the date range. The
 * recorded list is shared between WCF dispatcher threads and the waiting test under a lock.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Teil 033 (Importdienst): übergibt die Importdateien der Kliniken dem Server.
    /// </summary>
    public class ImportDienstTests
    {
        /// <summary>
        /// Der Importdienst, unter Mono mit mono-service gestartet (ImportDienst.Main → OnStart →
        /// SystemUeberwachung), lädt die Kliniken über die ServerDienste, lädt die Importeinstellungen
        /// der Klinik (XML-Import aus einem Ordner),
        /// findet dort die Datei mit der eingestellten Endung, wandelt sie mit der XSLT-Datei der Klinik
        /// um und übergibt sie dem Server: rufeProzedurAuf("starteimport", "starteimportxml", Inhalt, Datei, von, bis).
        /// Eine Datei mit anderer Endung bleibt liegen.
        /// </summary>
        [Fact]
        public void ImportdienstUebergibtImportdateiDerKlinikDemServer()
        {
            // die ServerDienste öffnet ImportdienstServerLauf selbst, um die Aufrufe mitzuschreiben
            Testserver server = new Testserver(hostsStarten: false);
            // The system folder must sit at Datenbank/Daten/KLINIK1/system below the program
            // folder, which is also the folder written into the service configuration as
            // DirectoryPath.
            string ordnerProgramm = server.ordnerDaten;
            string ordnerSystem = Path.Combine(ordnerProgramm, "Datenbank", "Daten", "KLINIK1", "system");
            string ordnerEingang = Path.Combine(ordnerProgramm, "eingang");
            Directory.CreateDirectory(ordnerSystem);
            Directory.CreateDirectory(ordnerEingang);
            // The finally block disposes the server even if the service never calls in or an
            // assertion fails.
            try
            {
                // Tabellen der Klinik, wie die Datenkomponente sie ablegt (system\diction, system\import_einstell)
                File.WriteAllText(Path.Combine(ordnerSystem, "diction.dbf"),
                                  "<VFPData><vfpdiction><klinik>Klinik 1</klinik><signatur><_signatur xmlns=\"http://schemas.datacontract.org/2004/07/QuaroVio.Allgemein.BasisKlassen.Strukturen\">KLINIK1</_signatur></signatur></vfpdiction></VFPData>");
                // Setting endung to xml makes the service pick up befund1.xml and leave notiz.txt
                // alone. The value of pfad points it at the input folder, and xslt_datei names the
                // stylesheet written next. The zeitraum value 9 is checked at the end as the range
                // from 01.01.1900 to today.
                File.WriteAllText(Path.Combine(ordnerSystem, "import_einstell.dbf"),
                                  "<VFPData><vfpimporteinstell><art>xml</art><endung>xml</endung><pfad>" + ordnerEingang + "</pfad>" +
                                  "<verarbeit>1</verarbeit><xslt_datei>labor.xslt</xslt_datei><zeitraum>9</zeitraum></vfpimporteinstell></VFPData>");
                // The stylesheet turns each wert child of befund into one vfplabor element:
                // patient from the parent's attribute, parameter from name, and wert from the
                // text. For befund1.xml this yields a single vfplabor with patient 4711, parameter
                // HbA1c and wert 7.2.
                File.WriteAllText(Path.Combine(ordnerSystem, "labor.xslt"),
                                  "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">" +
                                  "<xsl:template match=\"/befund\"><VFPData><xsl:for-each select=\"wert\"><vfplabor><patient><xsl:value-of select=\"../@patient\"/></patient>" +
                                  "<parameter><xsl:value-of select=\"@name\"/></parameter><wert><xsl:value-of select=\".\"/></wert></vfplabor></xsl:for-each></VFPData></xsl:template></xsl:stylesheet>");
                string importdatei = Path.Combine(ordnerEingang, "befund1.xml");
                File.WriteAllText(importdatei, "<befund patient=\"4711\"><wert name=\"HbA1c\">7.2</wert></befund>");
                // If this file were imported as well, a second starteimport call would be recorded
                // and the Assert.Single below would fail.
                File.WriteAllText(Path.Combine(ordnerEingang, "notiz.txt"), "<befund patient=\"1\" />");

                ImportdienstServerLauf lauf = server.erstelle<ImportdienstServerLauf>();
                // The host is opened before the process starts so that the service's first calls
                // already reach the recording inspector.
                lauf.starte();
                string[] aufrufe;
                // der Dienst, wie die README ihn unter Mono startet: seine exe mit eigener Konfiguration, die Bibliotheken aus dem Testordner
                string ordnerDienst = Path.Combine(ordnerProgramm, "ImportDienst");
                Directory.CreateDirectory(ordnerDienst);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuaroVio.Server.ImportDienst.exe"), Path.Combine(ordnerDienst, "QuaroVio.Server.ImportDienst.exe"));
                erstelleKonfigurationDienst(Path.Combine(ordnerDienst, "QuaroVio.Server.ImportDienst.exe.config"), ordnerProgramm, server.port);
                ProcessStartInfo start = new ProcessStartInfo
                {
                    FileName = "mono-service",
                    Arguments = "--debug -l:\"" + Path.Combine(ordnerDienst, "dienst.lock") + "\" QuaroVio.Server.ImportDienst.exe",
                    UseShellExecute = false,
                    WorkingDirectory = ordnerDienst
                };
                // MONO_IOMAP=all lets Mono map file names regardless of case and backslashes.
                // MONO_MANAGED_WATCHER selects the managed file system watcher. MONO_PATH lets the
                // copied exe load its libraries from the test output folder.
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                start.EnvironmentVariables["MONO_MANAGED_WATCHER"] = "1";
                start.EnvironmentVariables["MONO_PATH"] = AppDomain.CurrentDomain.BaseDirectory;
                using (Process dienst = Process.Start(start))
                {
                    try
                    {
                        // This returns as soon as a starteimport body is recorded; after a timeout
                        // it returns whatever was recorded, so a missing call shows up as the
                        // Assert.Single failure.
                        aufrufe = lauf.warteAufImportaufruf(TimeSpan.FromSeconds(60));
                    }
                    finally
                    {
                        // The kill runs in finally so the service never outlives the test, and
                        // WaitForExit bounds the wait to ten seconds.
                        dienst.Kill();
                        dienst.WaitForExit(10000);
                    }
                }

                // The body's child elements are the call's parameters in order, so werte[0] to
                // werte[5] are the procedure names, content, file, from and to.
                XElement aufruf = Assert.Single(aufrufe.Select(XElement.Parse).Where(x => x.Elements().Any(e => e.Value.StartsWith("starteimport"))));
                string[] werte = aufruf.Elements().Select(x => x.Value).ToArray();
                Assert.Equal(new[] { "starteimport", "starteimportxml" }, werte.Take(2));
                // werte[2] carries the XSLT output as a string, which is parsed again to check for
                // exactly one vfplabor element.
                XElement umgewandelt = XElement.Parse(werte[2]);
                Assert.Equal("vfplabor", umgewandelt.Elements().Single().Name.LocalName);
                Assert.Equal("4711", (string)umgewandelt.Element("vfplabor").Element("patient"));
                Assert.Equal("7.2", (string)umgewandelt.Element("vfplabor").Element("wert"));
                Assert.Equal(importdatei, werte[3]);
                // Zeitraum 9 = alle Daten: vom 01.01.1900 bis heute
                Assert.Equal("01.01.1900", werte[4]);
                // The upper bound is today's date in dd.MM.yyyy, the same format as the fixed
                // lower bound.
                Assert.Equal(DateTime.Today.ToString("dd.MM.yyyy"), werte[5]);
            }
            finally
            {
                server.Dispose();
            }
        }

        /// <summary>
        /// Kopie der Konfiguration des Importdienstes mit Testordner und Testport
        /// </summary>
        private static void erstelleKonfigurationDienst(string datei, string ordnerProgramm, int port)
        {
            // The template is the configuration copied beside the test assemblies. Single throws
            // unless exactly one DirectoryPath key exists.
            XDocument konfiguration = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuaroVio.Server.ImportDienst.exe.config"));
            konfiguration.Descendants("add").Single(x => (string)x.Attribute("key") == "DirectoryPath").SetAttributeValue("value", ordnerProgramm);
            foreach (XElement endpunkt in konfiguration.Descendants("endpoint"))
            {
                endpunkt.SetAttributeValue("address", ((string)endpunkt.Attribute("address")).Replace("127.0.0.1:3782", "127.0.0.1:" + port));
            }
            konfiguration.Save(datei);
        }
    }

    /// <summary>
    /// Läuft im Anwendungsbereich mit der Serverkonfiguration: hostet die ServerDienste (mit der
    /// Datenkomponente) und schreibt die Rümpfe der eingehenden rufeProzedurAuf-Nachrichten mit
    /// </summary>
    public class ImportdienstServerLauf : MarshalByRefObject, IEndpointBehavior, IDispatchMessageInspector
    {
        /// <summary>
        /// The dispatcher threads add to this list and warteAufImportaufruf reads it, so every
        /// access locks the list itself.
        /// </summary>
        private readonly List<string> _aufrufe = new List<string>();
        private ServiceHost _host;

        /// <summary>
        /// öffnet den Host der ServerDienste wie ServerDienst.starteHosts, mit dem Endpunkt der ServerDienste aus der Konfiguration
        /// </summary>
        public void starte()
        {
            _host = new ServiceHost(typeof(QuaroVio.DatenDienst.Server));
            // WCF applies endpoint behaviors when a host is opened, so this must be added before
            // opening for ApplyDispatchBehavior to install the inspector.
            _host.Description.Endpoints.Find(typeof(QuaroVio.DatenKontrakt.IServerDienste)).Behaviors.Add(this);
            QuaroVio.Server.ServerDienst.registriereDienstHost(_host);
        }

        public string[] warteAufImportaufruf(TimeSpan dauer)
        {
            // This polls every 200 ms until the deadline.
            DateTime ende = DateTime.Now + dauer;
            while (DateTime.Now < ende)
            {
                lock (_aufrufe)
                {
                    if (_aufrufe.Any(x => x.Contains("starteimport")))
                    {
                        return _aufrufe.ToArray();
                    }
                }
                Thread.Sleep(200);
            }
            // This returns a final snapshot after the deadline, which may be empty.
            lock (_aufrufe)
            {
                return _aufrufe.ToArray();
            }
        }

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            // Only rufeProzedurAuf calls are recorded, so other service calls leave the list
            // untouched.
            if (request.Headers.Action != null && request.Headers.Action.EndsWith("/rufeProzedurAuf"))
            {
                // A WCF message body can be read only once. The request is therefore replaced by a
                // fresh copy for the dispatcher, and a second copy is read here.
                MessageBuffer puffer = request.CreateBufferedCopy(int.MaxValue);
                request = puffer.CreateMessage();
                using (System.Xml.XmlDictionaryReader leser = puffer.CreateMessage().GetReaderAtBodyContents())
                {
                    leser.MoveToContent();
                    // This reads the body's first element whole, which the test later parses with
                    // XElement.Parse.
                    string rumpf = leser.ReadOuterXml();
                    lock (_aufrufe)
                    {
                        _aufrufe.Add(rumpf);
                    }
                }
            }
            // No correlation state is needed because BeforeSendReply does nothing.
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(this);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
