using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Windows;
using System.Xml;
using System.Xml.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Austausch;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Proxy;
using QuaroVio.Server;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Hilfen der Tests, die Server und Importdienst starten
    /// </summary>
    internal static class Testumgebung
    {
        /// <summary>
        /// ein freier Port auf 127.0.0.1
        /// </summary>
        public static int holeFreienPort()
        {
            TcpListener horcher = new TcpListener(IPAddress.Loopback, 0);
            horcher.Start();
            int port = ((IPEndPoint)horcher.LocalEndpoint).Port;
            horcher.Stop();
            return port;
        }

        /// <summary>
        /// ein T in einem neuen Anwendungsbereich mit der Konfiguration des Testlaufs (ein Client mit eigener Anwendung);
        /// der Bereich wird nie entladen (siehe Testserver)
        /// </summary>
        public static T erstelleClient<T>() where T : MarshalByRefObject
        {
            return erstelleIn<T>(neuerBereich(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
        }

        /// <summary>
        /// ein neuer Anwendungsbereich im Ordner des Testlaufs mit der Konfiguration dateiKonfiguration
        /// </summary>
        public static AppDomain neuerBereich(string dateiKonfiguration)
        {
            return AppDomain.CreateDomain("QuaroVioTest" + Guid.NewGuid().ToString("N"), null,
                                          new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = dateiKonfiguration });
        }

        public static T erstelleIn<T>(AppDomain bereich) where T : MarshalByRefObject
        {
            return (T)bereich.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        /// <summary>
        /// die Anwendung eines Clients ohne Oberfläche (WPF-Ersatz, nur in einem eigenen Bereich): das deutsche Wörterbuch,
        /// das App.xaml den Anwendungsressourcen hinzufügt (Tabellennamen tbl…), als Ressourcen
        /// </summary>
        public static Application starteAnwendung()
        {
            Application anwendung = new Application();
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            foreach (XElement eintrag in XDocument.Load(dateiWoerterbuch()).Root.Elements().Where(e => e.Attribute(x + "Key") != null))
            {
                anwendung.Resources[(string)eintrag.Attribute(x + "Key")] = eintrag.Value;
            }
            return anwendung;
        }

        private static string dateiWoerterbuch([CallerFilePath] string dateiHier = "")
        {
            return Path.Combine(Path.GetDirectoryName(dateiHier), "..", "..", "QuaroVio.Allgemein.Texte", "Ressourcen", "Sprachdateien", "woerterbuch_de-DE.xaml");
        }

        /// <summary>
        /// verbindet ServerStatisch.funktionenClient dieses Bereichs mit den ServerDiensten unter adresse und meldet ihn an
        /// wie der Client (starteServer mit der Kennung der Anwendung, setzePfadSignatur)
        /// </summary>
        public static void verbinde(string adresse, Signatur signatur, Guid? idAnwendung = null)
        {
            NetTcpBinding bindung = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max };
            ServerStatisch.funktionenClient = new QuaroVioServerDiensteClient(new InstanceContext(new Rueckruf()), bindung, new EndpointAddress(adresse));
            ServerStatisch.funktionenClient.starteServer(idAnwendung ?? Guid.NewGuid());
            ServerStatisch.funktionenClient.setzePfadSignatur(signatur);
        }

        /// <summary>
        /// legt Datensätze über den Server in einer Tabelle ab (Aufgabentext von DatenbehaelterDBF, Schlüssel Patient und
        /// Datum; ohne Schlüssel ersetzen sie die Tabelle)
        /// </summary>
        public static void speichere(string tabelle, int patient, DateTime? datum, string datensaetze)
        {
            string aufgabe = new DatenbehaelterDBF<List<object>, object> { vfpFunktion = "speicheredaten", tabelle = tabelle, patient = patient, termin = datum }.erstelleFoxProAufgabenText();
            ServerStatisch.funktionenClient.speichereDaten(Komprimierung.komprimiereZeichenkette(aufgabe), Komprimierung.komprimiereZeichenkette("<VFPData>" + datensaetze + "</VFPData>"));
        }

        /// <summary>
        /// die Einstellungen der Einrichtung KLINIK1 (system\diction), aus denen das Laden eines Verlaufs zur Bearbeitung
        /// die Referenzwerte wählt
        /// </summary>
        public static void speichereEinrichtungKlinik1()
        {
            speichere(@"system\diction", 0, null, "<vfpdiction><land>D</land><signatur xmlns:a=\"http://schemas.datacontract.org/2004/07/QuaroVio.Allgemein.BasisKlassen.Strukturen\">"
                                               + "<a:_signatur>KLINIK1</a:_signatur></signatur></vfpdiction>");
        }

        /// <summary>
        /// ein Client der Einrichtung klinik wie nach dem Start: Anwendung mit Wörterbuch und Signatur, verbunden mit den
        /// ServerDiensten unter adresse, Land der Einrichtung Deutschland
        /// </summary>
        public static Application starteKlinik(string adresse, Signatur klinik)
        {
            Application anwendung = starteAnwendung();
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung] = klinik;
            verbinde(adresse, klinik);
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung] = Land.holeOption(Land.SPEICHERWERTDEUTSCHLAND);
            return anwendung;
        }

        /// <summary>
        /// bricht die Verbindung von ServerStatisch.funktionenClient dieses Bereichs ab
        /// </summary>
        public static void trenne()
        {
            ServerStatisch.funktionenClient?.Abort();
            ServerStatisch.funktionenClient = null;
        }
    }

    /// <summary>
    /// Der Server eines Tests, gestartet wie ServerDienst.OnStart: ein frischer Datenordner (Datenbank\Daten und \Temp),
    /// dorthin die Serverkonfiguration (QuaroVio.Server.exe.config) mit DirectoryPath auf den Ordner und jedem Endpunkt
    /// auf einem eigenen freien Port auf 127.0.0.1, ein eigener Anwendungsbereich mit dieser Konfiguration und darin die
    /// Hosts über ServerDienst.starteHosts. Gebrauch:
    /// <code>
    /// using (Testserver server = new Testserver())
    /// {
    ///     server.verbinde(new Signatur("KLINIK1"));   // ServerStatisch.funktionenClient dieses Bereichs, wie im Client
    ///     …
    /// }
    /// </code>
    /// Als Fixture (IClassFixture, IDisposable) ein Feld mit new Testserver(), Dispose ruft server.Dispose().
    /// Ein Client mit Anwendung (Wörterbuch, Eigenschaften des Starts) läuft in einem eigenen Bereich:
    /// Testumgebung.erstelleClient&lt;T&gt;() mit T : MarshalByRefObject, darin Testumgebung.starteAnwendung() und
    /// Testumgebung.verbinde(adresse, signatur), am Ende Testumgebung.trenne(). Objekte im Bereich des Servers:
    /// erstelle&lt;T&gt;(); die Adresse eines anderen Dienstes: adresseDienst("QuaroVioAnmeldeServer"). Mit
    /// hostsStarten = false öffnet der Test seine Hosts selbst (ImportDienstTests).
    /// Die Bereiche werden nie entladen: Mono stürzt ab, wenn ein Bereich mit WCF-Kanälen entladen wird. Dispose bricht
    /// den Client dieses Bereichs und die Hosts ab und löscht den Datenordner. Die Tests laufen nacheinander
    /// (xunit.runner.json). Die Testassembly hält keine Unterklasse eines Typs, der WPF braucht: der Typdurchlauf des
    /// Zusammenführens über alle geladenen Assemblies lädt sie unter Mono nicht.
    /// </summary>
    public sealed class Testserver : IDisposable
    {
        public readonly string ordnerDaten = Path.Combine(Path.GetTempPath(), "qv-test-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        public readonly string dateiKonfiguration;

        /// <summary>
        /// Dienst=Zustand je Host, den ServerDienst.starteHosts geöffnet hat
        /// </summary>
        public readonly string[] zustaendeHosts = new string[0];

        private readonly AppDomain _bereich;
        private readonly ServerLauf _lauf;

        public Testserver(bool hostsStarten = true)
        {
            Directory.CreateDirectory(Path.Combine(ordnerDaten, "Datenbank", "Daten"));
            Directory.CreateDirectory(Path.Combine(ordnerDaten, "Datenbank", "Temp"));
            XDocument konfiguration = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuaroVio.Server.exe.config"));
            konfiguration.Descendants("add").Single(x => (string)x.Attribute("key") == "DirectoryPath").SetAttributeValue("value", ordnerDaten);
            HashSet<int> vergeben = new HashSet<int>();
            foreach (XElement endpunkt in konfiguration.Descendants("endpoint"))
            {
                int port;
                do { port = Testumgebung.holeFreienPort(); } while (!vergeben.Add(port));
                endpunkt.SetAttributeValue("address", Regex.Replace((string)endpunkt.Attribute("address"), @"127\.0\.0\.1:\d+", "127.0.0.1:" + port));
            }
            dateiKonfiguration = Path.Combine(ordnerDaten, "QuaroVio.Server.exe.config");
            konfiguration.Save(dateiKonfiguration);

            _bereich = Testumgebung.neuerBereich(dateiKonfiguration);
            _lauf = erstelle<ServerLauf>();
            if (hostsStarten)
            {
                zustaendeHosts = _lauf.starteHosts();
            }
        }

        /// <summary>
        /// Adresse der ServerDienste
        /// </summary>
        public string adresse => adresseDienst("QuaroVioServerDienste");

        public int port => new Uri(adresse).Port;

        /// <summary>
        /// Adresse des Endpunkts, dessen Pfad name ist (z. B. QuaroVioAnmeldeServer)
        /// </summary>
        public string adresseDienst(string name)
        {
            return XDocument.Load(dateiKonfiguration).Descendants("endpoint").Select(x => (string)x.Attribute("address")).Single(x => x.EndsWith("/" + name));
        }

        /// <summary>
        /// verbindet ServerStatisch.funktionenClient dieses Bereichs mit den ServerDiensten (Testumgebung.verbinde)
        /// </summary>
        public void verbinde(Signatur signatur)
        {
            Testumgebung.verbinde(adresse, signatur);
        }

        /// <summary>
        /// ein T im Anwendungsbereich des Servers
        /// </summary>
        public T erstelle<T>() where T : MarshalByRefObject
        {
            return Testumgebung.erstelleIn<T>(_bereich);
        }

        public void Dispose()
        {
            Testumgebung.trenne();
            _lauf.beendeHosts();
            Directory.Delete(ordnerDaten, true);
        }
    }

    /// <summary>
    /// die Hosts im Anwendungsbereich des Testservers
    /// </summary>
    public class ServerLauf : MarshalByRefObject
    {
        private ServiceHost[] _hosts = new ServiceHost[0];

        public string[] starteHosts()
        {
            // die Hosts, die ServerDienst.OnStart startet (ohne die Leitung zum Importdienst)
            _hosts = ServerDienst.starteHosts();
            return _hosts.Select(x => x.Description.ServiceType.FullName + "=" + x.State).ToArray();
        }

        public void beendeHosts()
        {
            foreach (ServiceHost host in _hosts)
            {
                host.Abort();
            }
        }
    }

    /// <summary>
    /// Rückrufe der Dienste an den Client (ohne Wirkung)
    /// </summary>
    public class Rueckruf : QuaroVioServerDiensteCallback, QuaroVioAnmeldeServerCallback
    {
        public void meldung(string benachrichtigung)
        {
        }

        public void uebermittleAktuellVerarbeiteteDatei(AustauschAnmeldungBenachrichtigung benachrichtigung)
        {
        }

        public void uebermittleNachricht(string dummyNachricht)
        {
        }
    }
}
