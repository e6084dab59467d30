using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Xml.Linq;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.DatenKontrakt;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Der Datenweg des Servers: Client → ServerDienste (025, gehostet wie im ServerDienst) →
    /// Datenkomponente dpvdatenzugriff (Ersatz in stubs/dpvdatenzugriff) → Tabellendatei der Signatur.
    /// </summary>
    public class DatenzugriffKomponenteTests
    {
        private const string TABELLE = "impfung";
        private const string DATENVERTRAG = "vfpbasisuntersuchungsdaten";

        private class Rueckruf : IServerDiensteRueckruf
        {
            public void meldung(string nachricht)
            {
            }
        }

        [Fact]
        public void DatensatzUeberDenServerSpeichernLadenLoeschenUndNeueIdHolen()
        {
            string verzeichnis = Path.Combine(Path.GetTempPath(), "qv_datenzugriff_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(verzeichnis);
            string dateiKonfiguration = erstelleKonfiguration(verzeichnis);
            string datensatz = "<VFPData xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\"><" + DATENVERTRAG + ">"
                               + "<auf_dat>2024-03-01T00:00:00</auf_dat><grippe>J</grippe><name i:nil=\"true\" /><pat_nr>4711</pat_nr>"
                               + "</" + DATENVERTRAG + "></VFPData>";

            try
            {
                // speichern, dann Server neu starten: der Datensatz liegt in der Tabellendatei der Signatur
                mitServer(dateiKonfiguration, server => server.speichereDaten(komprimiere(aufgabe("speicheredatensatz", "4711", "01.03.2024")), komprimiere(datensatz)));
                Assert.True(File.Exists(Path.Combine(verzeichnis, "Datenbank", "Daten", "TEST1", TABELLE + ".dbf")));

                mitServer(dateiKonfiguration, server =>
                {
                    XElement geladen = ladeDatensaetze(server, "4711").Single();
                    Assert.Equal(DATENVERTRAG, geladen.Name.LocalName);
                    Assert.Equal("2024-03-01T00:00:00", geladen.Element("auf_dat").Value);
                    Assert.Equal("J", geladen.Element("grippe").Value);
                    Assert.Equal("4711", geladen.Element("pat_nr").Value);
                    Assert.Empty(ladeDatensaetze(server, "4712"));

                    server.speichereDaten(komprimiere(aufgabe("loeschedatensatz", "4711", "01.03.2024")), komprimiere(string.Empty));
                    Assert.Empty(ladeDatensaetze(server, "4711"));

                    int ersteId = server.holeNeueID(TABELLE, "impf_id", "impf_id");
                    Assert.Equal(ersteId + 1, server.holeNeueID(TABELLE, "impf_id", "impf_id"));
                });
            }
            finally
            {
                Directory.Delete(verzeichnis, true);
            }
        }

        /// <summary>
        /// startet die ServerDienste wie der ServerDienst in einem eigenen Anwendungsbereich mit der
        /// Konfiguration (DirectoryPath), meldet einen Client an (starteServer, setzePfadSignatur),
        /// führt die Aufrufe aus, meldet ihn ab und beendet den Server; der Bereich wird nicht entladen,
        /// denn Mono stürzt ab, wenn ein Bereich mit laufender WCF-Horchschleife entladen wird
        /// </summary>
        private static void mitServer(string dateiKonfiguration, Action<IServerDienste> aufrufe)
        {
            string adresse = "net.tcp://127.0.0.1:" + freierPort() + "/QuaroVioServerDienste";
            AppDomain bereichServer = AppDomain.CreateDomain("DatenzugriffServer", null,
                                                             new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = dateiKonfiguration });
            DatenzugriffServerLauf lauf = (DatenzugriffServerLauf)bereichServer.CreateInstanceAndUnwrap(typeof(DatenzugriffServerLauf).Assembly.FullName, typeof(DatenzugriffServerLauf).FullName);
            lauf.starte(adresse);
            try
            {
                DuplexChannelFactory<IServerDienste> fabrik = new DuplexChannelFactory<IServerDienste>(
                    new InstanceContext(new Rueckruf()), new NetTcpBinding(SecurityMode.None), adresse);
                IServerDienste server = fabrik.CreateChannel();
                try
                {
                    server.starteServer(Guid.NewGuid());
                    server.setzePfadSignatur(new Signatur("TEST1"));
                    aufrufe(server);
                    server.beendeServer();
                }
                finally
                {
                    ((IClientChannel)server).Abort();
                    fabrik.Abort();
                }
            }
            finally
            {
                lauf.beende();
            }
        }

        private static XElement[] ladeDatensaetze(IServerDienste server, string patient)
        {
            string ergebnis = Komprimierung.dekomprimiereZeichenkette(
                server.ladeDaten(komprimiere(aufgabe("datenzugriff", patient, "01.03.2024")), komprimiere(string.Empty)));
            return XDocument.Parse(ergebnis).Root.Elements().ToArray();
        }

        /// <summary>
        /// der Aufgabentext, wie ihn der Client (FoxProAustauschListe) schreibt
        /// </summary>
        private static string aufgabe(string vfpFunktion, string patient, string termin)
        {
            return new XDocument(new XDeclaration("1.0", "utf-16", null),
                                 new XElement("VFPData",
                                              new XElement("austausch",
                                                           new XElement("vfpFunktion", vfpFunktion),
                                                           new XElement("datenvertrag", DATENVERTRAG),
                                                           new XElement("patient", patient),
                                                           new XElement("tabelle", TABELLE),
                                                           new XElement("termin", termin),
                                                           new XElement("computername", @"PC\anwender")))).ToString();
        }

        private static string komprimiere(string text)
        {
            return Komprimierung.komprimiereZeichenkette(text);
        }

        private static int freierPort()
        {
            TcpListener horcher = new TcpListener(IPAddress.Loopback, 0);
            horcher.Start();
            int port = ((IPEndPoint)horcher.LocalEndpoint).Port;
            horcher.Stop();
            return port;
        }

        /// <summary>
        /// Kopie der Konfiguration des Testlaufs mit DirectoryPath (appSettings, wie in QuaroVio.Server.exe.config)
        /// </summary>
        private static string erstelleKonfiguration(string verzeichnis)
        {
            XDocument konfiguration = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            XElement einstellungen = konfiguration.Root.Element("appSettings");
            if (einstellungen == null)
            {
                einstellungen = new XElement("appSettings");
                konfiguration.Root.AddFirst(einstellungen);
            }

            einstellungen.Elements("add").Where(x => (string)x.Attribute("key") == "DirectoryPath").Remove();
            einstellungen.Add(new XElement("add", new XAttribute("key", "DirectoryPath"), new XAttribute("value", verzeichnis)));
            string datei = Path.Combine(verzeichnis, "QuaroVio.Server.exe.config");
            konfiguration.Save(datei);
            return datei;
        }
    }

    /// <summary>
    /// hostet die ServerDienste im Anwendungsbereich des Servers
    /// </summary>
    public class DatenzugriffServerLauf : MarshalByRefObject
    {
        private ServiceHost _host;

        public void starte(string adresse)
        {
            _host = new ServiceHost(typeof(QuaroVio.DatenDienst.Server));
            _host.AddServiceEndpoint(typeof(IServerDienste), new NetTcpBinding(SecurityMode.None), adresse);
            QuaroVio.Server.ServerDienst.registriereDienstHost(_host);
        }

        public void beende()
        {
            _host.Close();
        }
    }
}
