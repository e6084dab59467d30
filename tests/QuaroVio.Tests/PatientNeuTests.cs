using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Windows;
using System.Xml.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Proxy;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Neuer Patient (Menü Patient neu, VmHauptfenster.legePatientNeuAn → Datenblatt → Speichern): eine neue Nummer vom
    /// Server, der leere Stamm mit dieser Nummer über Stamm.speicherePatient gespeichert und wie von der Suche
    /// (Stamm.ladePatient mit Sperre) wieder gelesen; der Server läuft mit seiner Konfiguration auf einem eigenen Port.
    /// </summary>
    public class PatientNeuTests
    {
        [Fact]
        public void NeuerPatientBekommtNeueNummerUndWirdGespeichertWiederGelesen()
        {
            string ordnerDaten = Path.Combine(Path.GetTempPath(), "qv-patientneu-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path.Combine(ordnerDaten, "Datenbank", "Daten"));
            int port = Testumgebung.holeFreienPort();
            AppDomainSetup einrichtung = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = ServerTests.erstelleKonfiguration(ordnerDaten, port)
            };
            AppDomain bereichServer = AppDomain.CreateDomain("QuaroVioServerPatientNeu", null, einrichtung);
            // der Client in einem eigenen Bereich: Anwendung, Wörterbuch und Serververbindung sind dort statisch
            AppDomain bereichClient = AppDomain.CreateDomain("QuaroVioClientPatientNeu", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                ServerLauf server = (ServerLauf)bereichServer.CreateInstanceAndUnwrap(typeof(ServerLauf).Assembly.FullName, typeof(ServerLauf).FullName);
                server.starteHosts();
                try
                {
                    ClientPatientNeu client = (ClientPatientNeu)bereichClient.CreateInstanceAndUnwrap(typeof(ClientPatientNeu).Assembly.FullName, typeof(ClientPatientNeu).FullName);
                    string[] ergebnis = client.legePatientNeuAnUndLadeIhn(port, woerterbuch());

                    int nummer = int.Parse(ergebnis[0]);
                    Assert.True(nummer > 0);
                    Assert.Equal("False", ergebnis[1]);                                  // vor dem Speichern gibt es ihn nicht
                    Assert.Equal(nummer + " Neumann, Nora KLINIK1 gesperrt=False", ergebnis[2]);
                    Assert.Equal((nummer + 1).ToString(), ergebnis[3]);                 // die Nummer wird nicht noch einmal vergeben
                }
                finally
                {
                    server.beendeHosts();
                }
            }
            finally
            {
                // die Bereiche bleiben geladen: das Entladen eines Bereichs mit WCF-Kanälen bringt Mono zum Absturz
                Directory.Delete(ordnerDaten, true);
            }
        }

        /// <summary>
        /// das deutsche Wörterbuch, das App.xaml den Anwendungsressourcen hinzufügt (Tabellennamen tbl…)
        /// </summary>
        private static string woerterbuch([CallerFilePath] string pfadTest = "")
        {
            return Path.Combine(Path.GetDirectoryName(pfadTest), "..", "..", "QuaroVio.Allgemein.Texte", "Ressourcen", "Sprachdateien", "woerterbuch_de-DE.xaml");
        }
    }

    /// <summary>
    /// Client ohne Oberfläche: Anwendung mit Wörterbuch und den Eigenschaften, die der Start setzt, dann der Weg des
    /// neuen Patienten durch die Datenklassen
    /// </summary>
    public class ClientPatientNeu : MarshalByRefObject, QuaroVioServerDiensteCallback
    {
        public string[] legePatientNeuAnUndLadeIhn(int port, string woerterbuch)
        {
            Application anwendung = new Application();
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            foreach (XElement eintrag in XDocument.Load(woerterbuch).Root.Elements().Where(e => e.Attribute(x + "Key") != null))
            {
                anwendung.Resources[(string)eintrag.Attribute(x + "Key")] = eintrag.Value;
            }
            Signatur klinik = new Signatur("KLINIK1");
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung] = klinik;

            ServerStatisch.funktionenClient = new QuaroVioServerDiensteClient(new InstanceContext(this),
                new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:" + port + "/QuaroVioServerDienste"));
            try
            {
                ServerStatisch.funktionenClient.starteServer(Guid.NewGuid());
                ServerStatisch.funktionenClient.setzePfadSignatur(klinik);
                anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung] = Land.holeOption(Land.SPEICHERWERTDEUTSCHLAND);

                // wie VmHauptfenster.legePatientNeuAn und das Speichern der Stammdaten im Datenblatt
                int nummer = Stamm.holeNeuePatientennummer();
                bool vorher = Stamm.istDatensatzVorhanden(nummer);
                // Statusergänzung leer wie nach dem Einlesen einer Versichertenkarte: ein nie gesetztes Textfeld lädt erst,
                // wenn der Ersatz der Datenkomponente es leer statt null beantwortet (Issue 34)
                Stamm neu = new Stamm(nummer) { nachname = "Neumann", vorname = "Nora", geburtsdatum = new DateTime(1980, 2, 3), versStatus2 = "" };
                Stamm.speicherePatient(neu);

                // wie VmPatientSuche den gefundenen Patienten öffnet
                Stamm geladen = Stamm.ladePatient(nummer, out bool gesperrt);
                geladen?.entsperrePatient();
                int naechste = Stamm.holeNeuePatientennummer();
                return new[] { nummer.ToString(), vorher.ToString(),
                               geladen == null ? "null" : geladen.patnummer + " " + geladen.nachname + ", " + geladen.vorname + " " + geladen.signatur + " gesperrt=" + gesperrt,
                               naechste.ToString() };
            }
            finally
            {
                ServerStatisch.funktionenClient.Abort();
            }
        }

        public void meldung(string benachrichtigung)
        {
        }
    }
}
