using QuaroVio.Server;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Xml.Linq;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Startet die acht Dienste wie ServerDienst.OnStart (Konfiguration aus QuaroVio.Server.exe.config,
    /// eigener Port auf 127.0.0.1) und ruft info() und serverVersion() über QuaroVioServerDiensteClient auf.
    /// </summary>
    public class ServerTests
    {
        [Fact]
        public void AchtDiensteStartenUndServerDiensteAntworten()
        {
            string ordnerDaten = Path.Combine(Path.GetTempPath(), "qv-servertest-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path.Combine(ordnerDaten, "Datenbank", "Daten"));
            int port = Testumgebung.holeFreienPort();
            string dateiKonfiguration = erstelleKonfiguration(ordnerDaten, port);

            AppDomainSetup einrichtung = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = dateiKonfiguration
            };
            AppDomain bereichServer = AppDomain.CreateDomain("QuaroVioServerTest", null, einrichtung);
            try
            {
                ServerLauf lauf = (ServerLauf)bereichServer.CreateInstanceAndUnwrap(typeof(ServerLauf).Assembly.FullName, typeof(ServerLauf).FullName);
                string[] zustaende = lauf.starteHosts();
                try
                {
                    Assert.Equal(8, zustaende.Length);
                    Assert.All(zustaende, z => Assert.Equal(CommunicationState.Opened.ToString(), z));

                    string[] antworten = lauf.rufeServerDiensteAuf(port);
                    Assert.StartsWith("DPVServerdienste - ", antworten[0]);
                    Assert.Equal(typeof(ServerDienst).Assembly.GetName().Version.ToString(), antworten[1]);
                }
                finally
                {
                    lauf.beendeHosts();
                }
            }
            finally
            {
                Directory.Delete(ordnerDaten, true);
            }
        }

        /// <summary>
        /// Kopie der Serverkonfiguration mit Testport und Testordner
        /// </summary>
        internal static string erstelleKonfiguration(string ordnerDaten, int port)
        {
            string vorlage = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuaroVio.Server.exe.config");
            XDocument konfiguration = XDocument.Load(vorlage);
            konfiguration.Descendants("add").Single(x => (string)x.Attribute("key") == "DirectoryPath").SetAttributeValue("value", ordnerDaten);
            foreach (XElement endpunkt in konfiguration.Descendants("endpoint"))
            {
                endpunkt.SetAttributeValue("address", ((string)endpunkt.Attribute("address")).Replace("127.0.0.1:3782", "127.0.0.1:" + port));
            }
            string datei = Path.Combine(ordnerDaten, "QuaroVio.Server.exe.config");
            konfiguration.Save(datei);
            return datei;
        }
    }

    /// <summary>
    /// Läuft im Anwendungsbereich mit der Serverkonfiguration
    /// </summary>
    public class ServerLauf : MarshalByRefObject, QuaroVioServerDiensteCallback
    {
        private ServiceHost[] _hosts;

        public string[] starteHosts()
        {
            // wie ServerDienst.OnStart
            _hosts = new ServiceHost[]{ new ServiceHost(typeof(QuaroVio.DatenDienst.Server)),
                                        new ServiceHost(typeof(QuaroVio.DatenDienst.Statistik)),
                                        new ServiceHost(typeof(QuaroVio.DatenDienst.ImportDienst)),
                                        new ServiceHost(typeof(QuaroVio.DatenDienst.DDGAnerkennung)),
                                        new ServiceHost(typeof(QuaroVio.DatenDienst.WordArztbriefVerwaltung)),
                                        new ServiceHost(typeof(QuaroVio.DatenDienst.AnmeldeDienst)),
                                        new ServiceHost(typeof(QuaroVio.DatenDienst.WatchdogDienst)),
                                        new ServiceHost(typeof(QuaroVio.DatenDienst.DatensicherungTransferDienst))};
            foreach (ServiceHost host in _hosts)
            {
                ServerDienst.registriereDienstHost(host);
            }
            return _hosts.Select(x => x.State.ToString()).ToArray();
        }

        public string[] rufeServerDiensteAuf(int port)
        {
            QuaroVioServerDiensteClient client = new QuaroVioServerDiensteClient(new InstanceContext(this),
                new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:" + port + "/QuaroVioServerDienste"));
            try
            {
                return new string[] { client.info(), client.serverVersion()?.ToString() };
            }
            finally
            {
                client.Abort();
            }
        }

        public void beendeHosts()
        {
            foreach (ServiceHost host in _hosts)
            {
                host.Abort();
            }
        }

        public void meldung(string benachrichtigung)
        {
        }
    }
}
