using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Prism.Events;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Suche.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SonstigeDaten.Strukturqualitaet;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Die Knöpfe der Modulmenüs (Speichern, Abbrechen, Schließen) und die Rückkehr zum aufrufenden Modul,
    /// so wie der Client sie verbindet: das Menü nennt den Befehl des ViewModels, das Modul merkt sich beim
    /// Öffnen seinen Aufrufer (RufeAnderesModulAuf veröffentlicht ihn). Ohne WPF lassen sich nur ViewModels
    /// ohne WPF-Felder erzeugen; die Eingabemodule (VmEingabeBasis) werden über ihr Menü und ihren Typ geprüft.
    /// </summary>
    public class ModulbefehleTests
    {
        /// <summary>
        /// Benchmarking ohne SWEET wartet auf das Abbrechen der Strukturqualitätsauswahl: deren Menü schließt
        /// sie über kommandoAbbrechen, das den Export anstößt; vorher lädt sie ihre Liste über den Server und
        /// merkt sich das Hauptfenster als Aufrufer.
        /// </summary>
        [Fact]
        public void SchliessenDerStrukturqualitaetsauswahlStoesstDenExportAn()
        {
            mitServer(() =>
            {
                Strukturqualitaet.speichereStrukturqualitaet(new Strukturqualitaet { datumStrukturqualitaet = new DateTime(2025, 3, 1), signatur = Signatur.ErstelleDemoSignatur() },
                                                             AuflistungenEingabemasken.modusBearbeitung.neu);
                bool exportAngestossen = false;
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AufrufStrukturqualitaetExportBenchmarking>>().Subscribe(x => exportAngestossen = true, ThreadOption.PublisherThread, true, null);

                VmAuswahlStrukturqualitaet auswahl = new VmAuswahlStrukturqualitaet();
                VmModulBasis hauptfenster = oeffneAus(auswahl);

                Assert.Equal(new DateTime(2025, 3, 1), auswahl.listeAuswahlSonstige.Single().datumAuswahl);
                Assert.Same(hauptfenster, vorherigesViewModel(auswahl));

                fuehreKnopfAus("012_QuaroVioClientSuche/src/Menues/MnAuswahlDatumSonstiges.xaml", "rbnbtnSchliessen", auswahl);
                Assert.True(exportAngestossen);
            });
        }

        /// <summary>
        /// Eine Patientensuche (hier die des Hauptfensters) lädt die gespeicherten Patienten über den Server und merkt
        /// sich ihren Aufrufer, zu dem Schließen zurückkehrt.
        /// </summary>
        [Fact]
        public void PatientensucheMerktSichIhrenAufrufer()
        {
            mitServer(() =>
            {
                // die Stammtabelle, wie das Wörterbuch des Clients sie nennt
                Stamm._bezeichnungTabelle = "diabetik";
                Testumgebung.speichere(Stamm._bezeichnungTabelle, 7, null, "<stamm><name>Muster</name><pat_nr>7</pat_nr><vorname>Anna</vorname></stamm>");
                VmPatientSuche suche = new VmPatientSuche();
                VmModulBasis hauptfenster = oeffneAus(suche);

                Assert.Equal(7, Assert.Single(suche.listePatienten).stamm.patnummer);
                Assert.Same(hauptfenster, vorherigesViewModel(suche));
            });
        }

        /// <summary>
        /// Das Menü des Datenblatts speichert über den Befehl, den VmEingabeBasis an datenSpeichern gibt, und
        /// bricht über den Befehl ab, den VmClientBasis an eingabeAbbrechen gibt. Ohne WPF lässt sich
        /// VmEingabeBasis (Feld vom Typ TextBox) nur über ihren Namen nachschlagen, nicht laden.
        /// </summary>
        [Fact]
        public void DatenblattmenueSpeichertUndBrichtUeberDieBefehleDerEingabebasisAb()
        {
            Type eingabeBasis = typeof(VmClientBasis).Assembly.GetType("QuaroVio.Client.Allgemein.BasisKlassen.ViewModels.VmEingabeBasis");
            Assert.Equal("VmEingabeBasis", eingabeBasis.GetProperty(befehlDesKnopfes("011_QuaroVioClientPatient/src/Menues/MnDatenblatt.xaml", "rbnbtnSpeichern"))?.DeclaringType.Name);
            Assert.Equal("VmClientBasis", eingabeBasis.GetProperty(befehlDesKnopfes("011_QuaroVioClientPatient/src/Menues/MnDatenblatt.xaml", "rbnbtnAbbrechen"))?.DeclaringType.Name);
        }

        /// <summary>
        /// veröffentlicht das aufrufende Modul, wie RufeAnderesModulAuf es nach dem Öffnen tut; der Aufrufer entsteht
        /// ohne Konstruktor, damit er sich nicht selbst als Aufrufer merkt (und die Testassembly keine Unterklasse
        /// eines WPF-Typs hält, die der Typscan des Zusammenführens unter Mono nicht laden kann)
        /// </summary>
        private static VmModulBasis oeffneAus(VmModulBasis geoeffnet)
        {
            VmModulBasis aufrufer = (VmModulBasis)FormatterServices.GetUninitializedObject(typeof(VmPatientSuche));
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Publish(new EreignisAnhaeufungViewModel(aufrufer, "FrmHauptfenster", "MnHauptfenster"));
            return aufrufer;
        }

        private static object vorherigesViewModel(VmModulBasis modul)
        {
            return typeof(VmModulBasis).GetProperty("vorherigesViewModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(modul);
        }

        /// <summary>
        /// führt den Befehl aus, an den der Knopf des Menüs gebunden ist, wie WPF ihn am DataContext findet
        /// </summary>
        private static void fuehreKnopfAus(string menue, string knopf, object dataContext)
        {
            RelayCommand befehl = (RelayCommand)dataContext.GetType().GetProperty(befehlDesKnopfes(menue, knopf)).GetValue(dataContext);
            befehl.Execute(null);
        }

        private static string befehlDesKnopfes(string menue, string knopf)
        {
            string ordner = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(ordner, "QuaroVio.sln")))
            {
                ordner = Path.GetDirectoryName(ordner.TrimEnd(Path.DirectorySeparatorChar));
            }
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            XElement element = XDocument.Load(Path.Combine(ordner, menue)).Descendants().Single(e => (string)e.Attribute(x + "Name") == knopf);
            return Regex.Match((string)element.Attribute("Command"), @"^\{Binding (\w+)\}$").Groups[1].Value;
        }

        /// <summary>
        /// startet den Testserver und verbindet den Client wie ServerStatisch.starteServer
        /// </summary>
        private static void mitServer(Action aufruf)
        {
            using (Testserver server = new Testserver())
            {
                server.verbinde(Signatur.ErstelleDemoSignatur());
                PrismObjekte.eventAggregator = new EventAggregator();
                try
                {
                    aufruf();
                }
                finally
                {
                    PrismObjekte.eventAggregator = null;
                }
            }
        }
    }
}
