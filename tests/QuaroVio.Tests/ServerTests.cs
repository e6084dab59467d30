using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Proxy;
using QuaroVio.Server;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using Xunit;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenFehler;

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
            using (Testserver server = new Testserver())
            {
                string[] dienste = XDocument.Load(server.dateiKonfiguration).Descendants("service").Select(x => (string)x.Attribute("name")).ToArray();
                Assert.Equal(dienste.OrderBy(x => x).Select(x => x + "=" + CommunicationState.Opened), server.zustaendeHosts.OrderBy(x => x));

                server.verbinde(Signatur.LeererWert);
                Assert.StartsWith("DPVServerdienste - ", ServerStatisch.funktionenClient.info());
                Assert.Equal(typeof(ServerDienst).Assembly.GetName().Version.ToString(), ServerStatisch.funktionenClient.serverVersion()?.ToString());
            }
        }

        /// <summary>
        /// Virtuelle Pfade wie in DateiServerClientBasis (Datenbank\Daten\&lt;Signatur&gt;\…) kopiert und lädt der Server; ein Pfad, der
        /// mit ".." aus dem Datenordner führt, erreicht die Datei neben dem Ordner nicht: ladeDatei null, dateiVorhanden
        /// falsch, KopiereDatei UnbekannterFehler, loescheDatei lässt sie stehen, speicherDatei scheitert.
        /// </summary>
        [Fact]
        public void DateioperationenBleibenImDatenordner()
        {
            using (Testserver server = new Testserver())
            {
                string daneben = server.ordnerDaten.TrimEnd(Path.DirectorySeparatorChar) + "-daneben.txt";
                string pfadDaneben = @"..\" + Path.GetFileName(daneben);
                File.WriteAllText(daneben, "daneben");
                Directory.CreateDirectory(Path.Combine(server.ordnerDaten, "Datenbank", "Daten", "KLINIK1"));
                File.WriteAllText(Path.Combine(server.ordnerDaten, "Datenbank", "Daten", "KLINIK1", "brief.txt"), "Brief");
                try
                {
                    server.verbinde(Signatur.LeererWert);
                    QuaroVioServerDiensteClient client = ServerStatisch.funktionenClient;
                    Assert.Equal(FehlerDateiKopieren.KeinFehler, client.KopiereDatei(@"Datenbank\Daten\KLINIK1\brief.txt", @"Datenbank\Daten\KLINIK1\kopie.txt", true));
                    Assert.Equal("Brief", Encoding.UTF8.GetString(client.ladeDatei(@"Datenbank\Daten\KLINIK1\kopie.txt").ToArray()));

                    Assert.Null(client.ladeDatei(pfadDaneben));
                    Assert.False(client.dateiVorhanden(pfadDaneben));
                    Assert.Equal(FehlerDateiKopieren.UnbekannterFehler, client.KopiereDatei(@"Datenbank\Daten\KLINIK1\brief.txt", pfadDaneben, true));
                    client.loescheDatei(pfadDaneben);
                    Assert.ThrowsAny<FaultException>(() => client.speicherDatei(pfadDaneben, new MemoryStream(Encoding.UTF8.GetBytes("Brief"))));
                    Assert.Equal("daneben", File.ReadAllText(daneben));
                }
                finally
                {
                    File.Delete(daneben);
                }
            }
        }

        /// <summary>
        /// Archive des Clients (Briefkopf.importiereBriefkopf, VmDatenimport, VmVerlauf.aufrufImportCGM): ein Eintrag, dessen
        /// Name mit ".." aus dem Zielordner führt, wird nicht geschrieben, die Datei dort bleibt; kopf.txt kommt in Arztbrief.
        /// </summary>
        [Fact]
        public void ArchiveSchreibenNurInIhrenZielordner()
        {
            using (Testserver server = new Testserver())
            {
                Signatur klinik = new Signatur("KLINIK1");
                Directory.CreateDirectory(Path.Combine(server.ordnerDaten, "Ressourcen", "Arztbrief"));
                Directory.CreateDirectory(Path.Combine(server.ordnerDaten, "Datenbank", "Daten", "KLINIK1", "cgmsdaten"));
                string[] vorhanden = { Path.Combine(server.ordnerDaten, "Ressourcen", "kopf.txt"), Path.Combine(server.ordnerDaten, "Datenbank", "Temp", "liste.txt"),
                                       Path.Combine(server.ordnerDaten, "Datenbank", "Daten", "KLINIK1", "werte.csv") };
                foreach (string datei in vorhanden)
                {
                    File.WriteAllText(datei, "alt");
                }

                server.verbinde(klinik);
                QuaroVioServerDiensteClient client = ServerStatisch.funktionenClient;
                client.importiereBriefkopf(archiv("kopf.txt", "../kopf.txt"));
                client.aufbereitungImportdaten(archiv("../liste.txt"), klinik, DateTime.Today, DateTime.Today);
                client.speichereCGMDaten(archiv("../werte.csv"), klinik).Dispose();

                Assert.Equal("neu", File.ReadAllText(Path.Combine(server.ordnerDaten, "Ressourcen", "Arztbrief", "kopf.txt")));
                Assert.All(vorhanden, datei => Assert.Equal("alt", File.ReadAllText(datei)));
            }
        }

        /// <summary>
        /// ein Zip-Archiv mit je einem Eintrag "neu" unter jedem der Namen
        /// </summary>
        private static MemoryStream archiv(params string[] namen)
        {
            MemoryStream paket = new MemoryStream();
            using (ZipArchive archiv = new ZipArchive(paket, ZipArchiveMode.Create, true))
            {
                foreach (string name in namen)
                {
                    using (StreamWriter eintrag = new StreamWriter(archiv.CreateEntry(name).Open()))
                    {
                        eintrag.Write("neu");
                    }
                }
            }
            return paket;
        }
    }
}
