using QuaroVio.Server;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Startet die Dienste über ServerDienst.starteHosts, wie ServerDienst.OnStart (Konfiguration aus
    /// QuaroVio.Server.exe.config, jeder Endpunkt auf einem freien Port auf 127.0.0.1): je Dienst der Konfiguration
    /// ein geöffneter Host; dann info() und serverVersion() über QuaroVioServerDiensteClient.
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
                    string[] dienste = XDocument.Load(dateiKonfiguration).Descendants("service").Select(x => (string)x.Attribute("name")).ToArray();
                    Assert.Equal(dienste.OrderBy(x => x).Select(x => x + "=" + CommunicationState.Opened), zustaende.OrderBy(x => x));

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
        /// Kopie der Serverkonfiguration mit Testordner; der Endpunkt der ServerDienste (3782) auf dem Testport,
        /// jeder andere auf einem eigenen freien Port
        /// </summary>
        internal static string erstelleKonfiguration(string ordnerDaten, int port)
        {
            string vorlage = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuaroVio.Server.exe.config");
            XDocument konfiguration = XDocument.Load(vorlage);
            konfiguration.Descendants("add").Single(x => (string)x.Attribute("key") == "DirectoryPath").SetAttributeValue("value", ordnerDaten);
            HashSet<int> vergeben = new HashSet<int> { port };
            foreach (XElement endpunkt in konfiguration.Descendants("endpoint"))
            {
                string adresse = (string)endpunkt.Attribute("address");
                int portEndpunkt = port;
                if (!adresse.Contains("127.0.0.1:3782/"))
                {
                    // ein freier Port, den noch kein Endpunkt dieser Konfiguration hat
                    do { portEndpunkt = Testumgebung.holeFreienPort(); } while (!vergeben.Add(portEndpunkt));
                }
                endpunkt.SetAttributeValue("address", Regex.Replace(adresse, @"127\.0\.0\.1:\d+", "127.0.0.1:" + portEndpunkt));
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
            // die Hosts, die ServerDienst.OnStart startet (ohne die Leitung zum Importdienst)
            _hosts = ServerDienst.starteHosts();
            return _hosts.Select(x => x.Description.ServiceType.FullName + "=" + x.State).ToArray();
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
