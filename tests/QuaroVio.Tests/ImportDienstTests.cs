using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using QuaroVio.DatenKontrakt;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Teile 001 (AufrufPython) und 033 (Importdienst): die Aufbereitung der Sensordaten, deren
    /// Ergebnis der Server in speichereCGMDaten weitergibt.
    /// </summary>
    public class ImportDienstTests
    {
        /// <summary>
        /// AufrufPython erhält die neun Argumente, wie Server.rufePythonAuf sie bildet, erkennt die
        /// Kodierung des Sensorexportes und lässt Ressourcen\Python\cgms-script\cgms-script.exe
        /// unter dem Programmordner (Argument 6) die Messwerte in die Sensordatei (Argument 3)
        /// schreiben: VFPData mit einem Datensatz vfpbasisuntersuchungsdaten je Messwert.
        /// </summary>
        [Fact]
        public void AufrufPythonSchreibtSensordatenAusCgmExport()
        {
            string ordnerTest = AppDomain.CurrentDomain.BaseDirectory;
            string ordnerProgramm = Path.Combine(Path.GetTempPath(), "qv_aufrufpython_" + Guid.NewGuid().ToString("N"));
            string ordnerSkript = Path.Combine(ordnerProgramm, "Ressourcen", "Python", "cgms-script");
            string ordnerTemp = Path.Combine(ordnerProgramm, "Datenbank", "Temp");
            Directory.CreateDirectory(ordnerSkript);
            Directory.CreateDirectory(ordnerTemp);
            File.Copy(Path.Combine(ordnerTest, "cgms-script.exe"), Path.Combine(ordnerSkript, "cgms-script.exe"));
            try
            {
                // Sensorexport in Windows-1252, wie ihn das Lesegerät schreibt (Umlaut im Gerätenamen)
                string sensordatei = Path.Combine(ordnerTemp, "KLINIK_4711_20260310_081500.txt");
                File.WriteAllText(sensordatei,
                                  "Glukosewerte,Erstellt am,14-03-2026 10:00\r\n" +
                                  "Gerät;Seriennummer;Gerätezeitstempel;Aufzeichnungstyp;Glukosewert-Verlauf mg/dL;Glukose-Scan mg/dL\r\n" +
                                  "Lesegerät;X1;10-03-2026 08:15;0;123;\r\n" +
                                  "Lesegerät;X1;10-03-2026 08:00;0;118;\r\n" +
                                  "Lesegerät;X1;10-03-2026 08:20;1;;131\r\n" +
                                  "Lesegerät;X1;10-03-2026 08:30;6;;\r\n",
                                  Encoding.GetEncoding(1252));
                string sensor = Path.Combine(ordnerTemp, "sensor.xml");
                string basalrate = Path.Combine(ordnerTemp, "basalrate.xml");
                string insulin = Path.Combine(ordnerTemp, "insulin.xml");

                ProcessStartInfo start = new ProcessStartInfo
                {
                    FileName = Path.Combine(ordnerTest, "AufrufPython.exe"),
                    Arguments = string.Join(" ", new[] { sensordatei, "proto_cgms.txt", sensor, basalrate, insulin, ordnerProgramm }.Select(x => "\"" + x + "\""))
                                + " True True False",
                    UseShellExecute = false,
                    WorkingDirectory = ordnerTemp
                };
                // AufrufPython setzt den Pfad des Auswerteprogramms mit "\" zusammen
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (Process aufruf = Process.Start(start))
                {
                    Assert.True(aufruf.WaitForExit(60000));
                }

                Assert.True(File.Exists(sensor));
                XElement[] messwerte = XDocument.Load(sensor).Root.Elements("vfpbasisuntersuchungsdaten").ToArray();
                Assert.Equal(3, messwerte.Length);
                Assert.Equal(new[] { "118", "123", "0" }, messwerte.Select(x => (string)x.Element("wert")));
                Assert.Equal("131", (string)messwerte[2].Element("scan"));
                Assert.Equal(new DateTime(2026, 3, 10, 8, 0, 0), DateTime.Parse((string)messwerte[0].Element("zeitpunkt"), CultureInfo.InvariantCulture));
                Assert.Equal("Lesegerät", (string)messwerte[0].Element("geraet"));
            }
            finally
            {
                Directory.Delete(ordnerProgramm, true);
            }
        }
    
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
            string ordnerProgramm = Path.Combine(Path.GetTempPath(), "qv_importdienst_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            string ordnerSystem = Path.Combine(ordnerProgramm, "Datenbank", "Daten", "KLINIK1", "system");
            string ordnerEingang = Path.Combine(ordnerProgramm, "eingang");
            Directory.CreateDirectory(ordnerSystem);
            Directory.CreateDirectory(ordnerEingang);
            try
            {
                // Tabellen der Klinik, wie die Datenkomponente sie ablegt (system\diction, system\import_einstell)
                File.WriteAllText(Path.Combine(ordnerSystem, "diction.dbf"),
                                  "<VFPData><vfpdiction><klinik>Klinik 1</klinik><signatur><_signatur xmlns=\"http://schemas.datacontract.org/2004/07/QuaroVio.Allgemein.BasisKlassen.Strukturen\">KLINIK1</_signatur></signatur></vfpdiction></VFPData>");
                File.WriteAllText(Path.Combine(ordnerSystem, "import_einstell.dbf"),
                                  "<VFPData><vfpimporteinstell><art>xml</art><endung>xml</endung><pfad>" + ordnerEingang + "</pfad>" +
                                  "<verarbeit>1</verarbeit><xslt_datei>labor.xslt</xslt_datei><zeitraum>9</zeitraum></vfpimporteinstell></VFPData>");
                File.WriteAllText(Path.Combine(ordnerSystem, "labor.xslt"),
                                  "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">" +
                                  "<xsl:template match=\"/befund\"><VFPData><xsl:for-each select=\"wert\"><vfplabor><patient><xsl:value-of select=\"../@patient\"/></patient>" +
                                  "<parameter><xsl:value-of select=\"@name\"/></parameter><wert><xsl:value-of select=\".\"/></wert></vfplabor></xsl:for-each></VFPData></xsl:template></xsl:stylesheet>");
                string importdatei = Path.Combine(ordnerEingang, "befund1.xml");
                File.WriteAllText(importdatei, "<befund patient=\"4711\"><wert name=\"HbA1c\">7.2</wert></befund>");
                File.WriteAllText(Path.Combine(ordnerEingang, "notiz.txt"), "<befund patient=\"1\" />");

                int port = holeFreienPort();
                AppDomain bereichServer = AppDomain.CreateDomain("QuaroVioImportdienstServer", null,
                                                                 new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = erstelleKonfigurationServer(ordnerProgramm) });
                ImportdienstServerLauf lauf = (ImportdienstServerLauf)bereichServer.CreateInstanceAndUnwrap(typeof(ImportdienstServerLauf).Assembly.FullName, typeof(ImportdienstServerLauf).FullName);
                lauf.starte("net.tcp://127.0.0.1:" + port + "/QuaroVioServerDienste");
                string[] aufrufe;
                // der Dienst, wie die README ihn unter Mono startet: seine exe mit eigener Konfiguration, die Bibliotheken aus dem Testordner
                string ordnerDienst = Path.Combine(ordnerProgramm, "ImportDienst");
                Directory.CreateDirectory(ordnerDienst);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuaroVio.Server.ImportDienst.exe"), Path.Combine(ordnerDienst, "QuaroVio.Server.ImportDienst.exe"));
                erstelleKonfigurationDienst(Path.Combine(ordnerDienst, "QuaroVio.Server.ImportDienst.exe.config"), ordnerProgramm, port);
                ProcessStartInfo start = new ProcessStartInfo
                {
                    FileName = "mono-service",
                    Arguments = "--debug -l:\"" + Path.Combine(ordnerDienst, "dienst.lock") + "\" QuaroVio.Server.ImportDienst.exe",
                    UseShellExecute = false,
                    WorkingDirectory = ordnerDienst
                };
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                start.EnvironmentVariables["MONO_MANAGED_WATCHER"] = "1";
                start.EnvironmentVariables["MONO_PATH"] = AppDomain.CurrentDomain.BaseDirectory;
                using (Process dienst = Process.Start(start))
                {
                    try
                    {
                        aufrufe = lauf.warteAufImportaufruf(TimeSpan.FromSeconds(60));
                    }
                    finally
                    {
                        dienst.Kill();
                        dienst.WaitForExit(10000);
                    }
                }

                XElement aufruf = Assert.Single(aufrufe.Select(XElement.Parse).Where(x => x.Elements().Any(e => e.Value.StartsWith("starteimport"))));
                string[] werte = aufruf.Elements().Select(x => x.Value).ToArray();
                Assert.Equal(new[] { "starteimport", "starteimportxml" }, werte.Take(2));
                XElement umgewandelt = XElement.Parse(werte[2]);
                Assert.Equal("vfplabor", umgewandelt.Elements().Single().Name.LocalName);
                Assert.Equal("4711", (string)umgewandelt.Element("vfplabor").Element("patient"));
                Assert.Equal("7.2", (string)umgewandelt.Element("vfplabor").Element("wert"));
                Assert.Equal(importdatei, werte[3]);
                // Zeitraum 9 = alle Daten: vom 01.01.1900 bis heute
                Assert.Equal("01.01.1900", werte[4]);
                Assert.Equal(DateTime.Today.ToString("dd.MM.yyyy"), werte[5]);
            }
            finally
            {
                Directory.Delete(ordnerProgramm, true);
            }
        }

        private static int holeFreienPort()
        {
            TcpListener horcher = new TcpListener(IPAddress.Loopback, 0);
            horcher.Start();
            int port = ((IPEndPoint)horcher.LocalEndpoint).Port;
            horcher.Stop();
            return port;
        }

        /// <summary>
        /// Konfiguration des Servers im Test: die des Testlaufs mit DirectoryPath
        /// </summary>
        private static string erstelleKonfigurationServer(string ordnerProgramm)
        {
            XDocument konfiguration = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            konfiguration.Root.Elements("appSettings").Remove();
            konfiguration.Root.Add(new XElement("appSettings",
                                                new XElement("add", new XAttribute("key", "DirectoryPath"), new XAttribute("value", ordnerProgramm))));
            string datei = Path.Combine(ordnerProgramm, "QuaroVio.Server.exe.config");
            konfiguration.Save(datei);
            return datei;
        }

        /// <summary>
        /// Kopie der Konfiguration des Importdienstes mit Testordner und Testport
        /// </summary>
        private static void erstelleKonfigurationDienst(string datei, string ordnerProgramm, int port)
        {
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
        private readonly List<string> _aufrufe = new List<string>();
        private ServiceHost _host;

        public void starte(string adresse)
        {
            _host = new ServiceHost(typeof(QuaroVio.DatenDienst.Server));
            ServiceEndpoint endpunkt = _host.AddServiceEndpoint(typeof(IServerDienste), new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue }, adresse);
            endpunkt.Behaviors.Add(this);
            QuaroVio.Server.ServerDienst.registriereDienstHost(_host);
        }

        public string[] warteAufImportaufruf(TimeSpan dauer)
        {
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
            lock (_aufrufe)
            {
                return _aufrufe.ToArray();
            }
        }

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            if (request.Headers.Action != null && request.Headers.Action.EndsWith("/rufeProzedurAuf"))
            {
                MessageBuffer puffer = request.CreateBufferedCopy(int.MaxValue);
                request = puffer.CreateMessage();
                using (System.Xml.XmlDictionaryReader leser = puffer.CreateMessage().GetReaderAtBodyContents())
                {
                    leser.MoveToContent();
                    string rumpf = leser.ReadOuterXml();
                    lock (_aufrufe)
                    {
                        _aufrufe.Add(rumpf);
                    }
                }
            }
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
