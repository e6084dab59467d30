using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Windows;
using System.Xml.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Mediator.Zusammenfuehren;
using QuaroVio.Proxy;
using QuaroVio.Server;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Zusammenführen doppelter Patienten, wie die Suche zum Zusammenführen (VmPatientSucheZusammenspielen) es nach dem
    /// bestätigten Vergleich ruft: ZusammenfuehrenPatient (028) über die ServerDienste. Server und Client laufen je in
    /// einem eigenen Anwendungsbereich, der Client mit einer Anwendung wie nach App.beimStart (Wörterbuch, Eigenschaften).
    /// </summary>
    public class ZusammenfuehrenPatientTests
    {
        [Fact]
        public void ZusammenfuehrenLaesstPatientAMitDenBesuchenBeider()
        {
            string ordnerDaten = Path.Combine(Path.GetTempPath(), "qv-zusammenfuehren-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path.Combine(ordnerDaten, "Datenbank", "Daten", ZusammenfuehrenClient.Klinik.ToString()));
            Directory.CreateDirectory(Path.Combine(ordnerDaten, "Datenbank", "Temp"));
            int port = Testumgebung.holeFreienPort();
            string adresse = "net.tcp://127.0.0.1:" + port + "/QuaroVioServerDienste";

            XDocument konfiguration = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuaroVio.Server.exe.config"));
            konfiguration.Descendants("add").Single(x => (string)x.Attribute("key") == "DirectoryPath").SetAttributeValue("value", ordnerDaten);
            konfiguration.Descendants("endpoint").Single(x => ((string)x.Attribute("address")).EndsWith("/QuaroVioServerDienste")).SetAttributeValue("address", adresse);
            string dateiKonfiguration = Path.Combine(ordnerDaten, "QuaroVio.Server.exe.config");
            konfiguration.Save(dateiKonfiguration);

            // die Bereiche werden nicht entladen (Mono-Absturz der WCF-Horchschleife, siehe ServerTests)
            ServerDiensteHost server = erstelleIn<ServerDiensteHost>("QuaroVioZusammenfuehrenServer", dateiKonfiguration);
            server.starte();
            try
            {
                ZusammenfuehrenClient client = erstelleIn<ZusammenfuehrenClient>("QuaroVioZusammenfuehrenClient", AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                ZusammenfuehrenClient.Ergebnis ergebnis = client.fuehreDoppeltePatientenZusammen(adresse, dateiWoerterbuch());

                Assert.True(ergebnis.patientAVorhanden);
                Assert.False(ergebnis.patientBVorhanden);
                Assert.Equal(new[] { ZusammenfuehrenClient.BesuchA, ZusammenfuehrenClient.BesuchB }, ergebnis.besucheA.OrderBy(x => x));
                Assert.Empty(ergebnis.besucheB);
            }
            finally
            {
                server.beende();
                Directory.Delete(ordnerDaten, true);
            }
        }

        private static T erstelleIn<T>(string name, string dateiKonfiguration)
        {
            AppDomain bereich = AppDomain.CreateDomain(name, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = dateiKonfiguration });
            return (T)bereich.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        /// <summary>
        /// das deutsche Wörterbuch des Clients (App.xaml führt es zusammen), neben dieser Datei im Projekt
        /// </summary>
        private static string dateiWoerterbuch([CallerFilePath] string dateiTest = "")
        {
            return Path.Combine(Path.GetDirectoryName(dateiTest), "..", "..", "QuaroVio.Allgemein.Texte", "Ressourcen", "Sprachdateien", "woerterbuch_de-DE.xaml");
        }
    }

    /// <summary>
    /// die ServerDienste im Anwendungsbereich mit der Serverkonfiguration des Tests
    /// </summary>
    public class ServerDiensteHost : MarshalByRefObject
    {
        private ServiceHost _host;

        public void starte()
        {
            _host = new ServiceHost(typeof(QuaroVio.DatenDienst.Server));
            ServerDienst.registriereDienstHost(_host);
        }

        public void beende()
        {
            _host.Abort();
        }
    }

    /// <summary>
    /// der Client im eigenen Anwendungsbereich: Anwendung, Sitzung der ServerDienste, zwei gleiche Patienten mit je
    /// einem Besuch, dann ZusammenfuehrenPatient
    /// </summary>
    public class ZusammenfuehrenClient : MarshalByRefObject, QuaroVioServerDiensteCallback
    {
        public static readonly Signatur Klinik = new Signatur("KLINIK1");
        public static readonly DateTime BesuchA = new DateTime(2025, 3, 10), BesuchB = new DateTime(2025, 6, 2);

        [Serializable]
        public class Ergebnis
        {
            public bool patientAVorhanden, patientBVorhanden;
            public DateTime[] besucheA, besucheB;
        }

        public Ergebnis fuehreDoppeltePatientenZusammen(string adresse, string dateiWoerterbuch)
        {
            starteAnwendung(dateiWoerterbuch);
            NetTcpBinding bindung = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
            bindung.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            ServerStatisch.funktionenClient = new QuaroVioServerDiensteClient(new InstanceContext(this), bindung, new EndpointAddress(adresse));
            try
            {
                ServerStatisch.funktionenClient.starteServer((Guid)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.idAnwendung]);
                ServerStatisch.funktionenClient.setzePfadSignatur(Klinik);
                // der Abgleich liest die Importeinstellungen der Klinik; gespeichert wie in den Systemeinstellungen
                ImportEinstellungen.speichereDaten(new ImportEinstellungen { importArtSrl = "hl7", artVerarbeitungPostSrl = 1, zeitraumImportFilterSrl = 9, dateiEndung = "" });

                Stamm patientA = speicherePatient(BesuchA);
                Stamm patientB = speicherePatient(BesuchB);

                new ZusammenfuehrenPatient().patientenZusammenspielen(patientA, patientB);

                return new Ergebnis
                {
                    patientAVorhanden = Stamm.istDatensatzVorhanden(patientA.patnummer),
                    patientBVorhanden = Stamm.istDatensatzVorhanden(patientB.patnummer),
                    besucheA = Verlauf.ladeAlleTermine(patientA.patnummer).Select(x => x.untersuchungsdatum).ToArray(),
                    besucheB = Verlauf.ladeAlleTermine(patientB.patnummer).Select(x => x.untersuchungsdatum).ToArray()
                };
            }
            finally
            {
                ServerStatisch.funktionenClient.Abort();
            }
        }

        /// <summary>
        /// die Anwendung mit dem Wörterbuch als Ressourcen und den Eigenschaften, die App.beimStart setzt
        /// </summary>
        private static void starteAnwendung(string dateiWoerterbuch)
        {
            Application anwendung = new Application();
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            foreach (XElement eintrag in XDocument.Load(dateiWoerterbuch).Root.Elements().Where(e => e.Attribute(x + "Key") != null))
            {
                anwendung.Resources[(string)eintrag.Attribute(x + "Key")] = eintrag.Value;
            }
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.idAnwendung] = Guid.NewGuid();
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung] = Klinik;
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung] = Land.holeOption(Land.SPEICHERWERTDEUTSCHLAND);
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.istSWEETZentrum] = false;
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.anwender] = new Anwender { benutzername = "test" };
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.programmInformationen] = new SystemInformationen(Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// ein Patient mit den Stammdaten des Duplikats und einem ambulanten Besuch; gleiche DMP-Nummer (sonst wäre sie
        /// der Vorgabewert aus der Patientennummer, und der Abgleich fragte im Dialog nach)
        /// </summary>
        private static Stamm speicherePatient(DateTime besuch)
        {
            Stamm stamm = new Stamm(Stamm.holeNeuePatientennummer())
            {
                nachname = "Muster", vorname = "Anna", geburtsdatum = new DateTime(1970, 5, 12), strasse = "Hauptstr. 1", plz = "10115", ort = "Berlin", signatur = Klinik,
                geschlechtFaul = new GeschlechtFaul { Wert = Geschlecht.holeOption("W") }, diabetestypFaul = new DiabetesTypFaul { Wert = DiabTyp.holeOption("II") },
                dmpNummer = "DMP4711"
            };
            Stamm.speicherePatient(stamm);
            Verlauf verlauf = Verlauf.erstelleNeuesVerlaufsobjektWeitereUntersuchungen(stamm, besuch, besuch, AuflistungenVerlauf.artUntersuchung.ambulant, Klinik);
            verlauf.gewicht = 80;
            Verlauf.speichereVerlauf(verlauf, null);
            return stamm;
        }

        public void meldung(string benachrichtigung)
        {
        }
    }
}
