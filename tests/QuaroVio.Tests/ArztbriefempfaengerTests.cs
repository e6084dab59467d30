using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Windows;
using System.Xml.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Proxy;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Arztbriefempfänger eines Patienten: Server und Client je im eigenen Anwendungsbereich, der Client mit dem
    /// Wörterbuch, aus dem die Datenklassen (016) ihre Tabellennamen nehmen
    /// </summary>
    public class ArztbriefempfaengerTests
    {
        /// <summary>
        /// Das Datenblatt speichert die Empfänger des Patienten (EmpfaengerPatient, VmDatenblatt.speichernDerDaten)
        /// und lädt sie wieder (VmDatenblatt, VmPatientSuche): es kommen die zugeordneten Ärzte nach Namen, nicht
        /// die übrigen; ein zweites Speichern ersetzt die Zuordnung, die Zuordnung aus dem Import eines anderen
        /// Patienten (ImportAbgleichPatientGesamtBasis) lässt sie stehen; die Übersicht hat alle Ärzte.
        /// </summary>
        [Fact]
        public void DatenblattLaedtDieGespeichertenEmpfaengerDesPatienten()
        {
            string ordnerDaten = Path.Combine(Path.GetTempPath(), "qv-empfaenger-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(ordnerDaten);
            int port = Testumgebung.holeFreienPort();
            AppDomain bereichServer = AppDomain.CreateDomain("QuaroVioServerEmpfaenger", null,
                                                             new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = ServerTests.erstelleKonfiguration(ordnerDaten, port) });
            AppDomain bereichClient = AppDomain.CreateDomain("QuaroVioClientEmpfaenger", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            ServerLauf server = (ServerLauf)bereichServer.CreateInstanceAndUnwrap(typeof(ServerLauf).Assembly.FullName, typeof(ServerLauf).FullName);
            server.starteHosts();
            try
            {
                ClientArztbriefempfaenger client = (ClientArztbriefempfaenger)bereichClient.CreateInstanceAndUnwrap(typeof(ClientArztbriefempfaenger).Assembly.FullName,
                                                                                                                   typeof(ClientArztbriefempfaenger).FullName);
                string[] ergebnis = client.speichereUndLadeEmpfaenger(port, woerterbuch());

                Assert.Equal(new[] { "Berg, Zahn", "Berg, Zahn", "Zahn", "Otto", "Zahn, Berg, Otto" }, ergebnis);
                // die Zuordnungen liegen in der Tabelle, die das Wörterbuch nennt
                Assert.True(File.Exists(Path.Combine(ordnerDaten, "Datenbank", "Daten", "KLINIK1", "dpv_arzt_stamm.dbf")));
            }
            finally
            {
                // die Bereiche bleiben geladen: AppDomain.Unload bricht unter Mono bisweilen den Testlauf ab
                server.beendeHosts();
                Directory.Delete(ordnerDaten, true);
            }
        }

        private static string woerterbuch([CallerFilePath] string pfadTest = "")
        {
            return Path.Combine(Path.GetDirectoryName(pfadTest), "..", "..", "QuaroVio.Allgemein.Texte", "Ressourcen", "Sprachdateien", "woerterbuch_de-DE.xaml");
        }
    }

    /// <summary>
    /// Client ohne Oberfläche: Anwendung mit Wörterbuch, dann die Aufrufe von Datenblatt, Patientensuche, Import und
    /// Übersicht der Arztbriefempfänger
    /// </summary>
    public class ClientArztbriefempfaenger : MarshalByRefObject, QuaroVioServerDiensteCallback
    {
        private const int PATIENT = 12, PATIENTIMPORT = 13;

        public string[] speichereUndLadeEmpfaenger(int port, string woerterbuch)
        {
            Application anwendung = new Application();
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            foreach (XElement eintrag in XDocument.Load(woerterbuch).Root.Elements().Where(e => e.Attribute(x + "Key") != null))
            {
                anwendung.Resources[(string)eintrag.Attribute(x + "Key")] = eintrag.Value;
            }
            ServerStatisch.funktionenClient = new QuaroVioServerDiensteClient(new InstanceContext(this), new NetTcpBinding(SecurityMode.None),
                                                                              new EndpointAddress("net.tcp://127.0.0.1:" + port + "/QuaroVioServerDienste"));
            try
            {
                ServerStatisch.funktionenClient.starteServer(Guid.NewGuid());
                ServerStatisch.funktionenClient.setzePfadSignatur(new Signatur("KLINIK1"));

                EmpfaengerArzt zahn = speichereArzt("Zahn"), berg = speichereArzt("Berg"), otto = speichereArzt("Otto");
                EmpfaengerPatient.speichereListeArztbriefempfaenger(PATIENT, new EmpfaengerArztListe { zahn, berg });
                string datenblatt = namen(EmpfaengerArztListe.ladeListeArztbriefempfaenger(PATIENT, string.Empty));
                string suche = namen(EmpfaengerArztListe.ladeListeArztbriefempfaenger(PATIENT, "empfaengersuche"));

                EmpfaengerPatient.speichereListeArztbriefempfaenger(PATIENT, new EmpfaengerArztListe { zahn });
                EmpfaengerPatient.speichereEmpfaengerZuordnung(new EmpfaengerPatientListe { new EmpfaengerPatient { patnummer = PATIENTIMPORT, arztID = otto.arztID } });
                return new[] { datenblatt, suche, namen(EmpfaengerArztListe.ladeListeArztbriefempfaenger(PATIENT, string.Empty)),
                               namen(EmpfaengerArztListe.ladeListeArztbriefempfaenger(PATIENTIMPORT, string.Empty)), namen(EmpfaengerArztListe.ladeListeArztbriefempfaenger()) };
            }
            finally
            {
                ServerStatisch.funktionenClient.Abort();
            }
        }

        /// <summary>
        /// ein Arzt, wie der Client ihn aus einer Antwort liest (der Konstruktor verlangt das Land der laufenden
        /// WPF-Anwendung), gespeichert wie in der Verwaltung der Arztbriefempfänger
        /// </summary>
        private static EmpfaengerArzt speichereArzt(string nachname)
        {
            EmpfaengerArzt arzt = new DatenbehaelterDBF<EmpfaengerArztListe, EmpfaengerArzt>
            {
                xmlErgebnis = "<VFPData><arztbriefempfaenger><a_id>" + EmpfaengerArzt.holeNeueArztID() + "</a_id><a_nname>" + nachname + "</a_nname></arztbriefempfaenger></VFPData>"
            }.ladeListeDirekt().Single();
            EmpfaengerArzt.speichereEmpfaenger(arzt);
            return arzt;
        }

        private static string namen(EmpfaengerArztListe liste)
        {
            return string.Join(", ", liste.Select(x => x.nachname));
        }

        public void meldung(string benachrichtigung)
        {
        }
    }
}
