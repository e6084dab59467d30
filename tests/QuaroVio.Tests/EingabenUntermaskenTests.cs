using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Prism.Events;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Patient.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Untermasken des Datenblatts, deren Ansichten nach dem ersten Stand an ihr ViewModel angeschlossen wurden: eine Zeile
    /// des freien Schemas, eingegeben in die Felder, die FrmFreiesSchema an freiesSchemaEingabe bindet, und "Neu"
    /// (VmFreiesSchema); der Haken einer Gesundheits-App in LstGesundheitsApps, wie FrmGesundheitsApps ihn bindet, bis in den
    /// gespeicherten Datensatz (VmGesundheitsApps.validiereDaten, Speichern der Untermaske über den Server).
    /// Nicht hier: Löschen einer Zeile (die Frage wbMeldungLoeschenEintrag beantwortet ohne Oberfläche niemand, der
    /// MessageBox-Ersatz gibt die Vorgabe None zurück, es wird nie gelöscht), die DDG-Statistik (die Datenkomponente
    /// rechnet sie nicht, "ddganerkennung/starteAnerkennung" antwortet leer) und die Briefköpfe von Serienbrief und
    /// Patientenanschreiben (Briefkopf.ladeBriefkopf liest den Briefkopf mit XamlReader.Load(XmlReader) in ein
    /// UserControl, das der WPF-Ersatz unter Mono nicht bietet).
    /// </summary>
    public class EingabenUntermaskenTests
    {
        /// <summary>
        /// "Neu" legt eine Kopie der Eingabe in lstFreiesSchema: die Uhrzeit setzt die Zeit des Untersuchungsdatums, die
        /// Mahlzeitendosis ist aus Einheiten und Ernährung gerechnet; danach ist die Eingabe leer
        /// </summary>
        [Fact]
        public void FreiesSchemaNeuFuegtEineKopieDerEingabeHinzu()
        {
            string ergebnis = Testumgebung.erstelleClient<ClientEingabenUntermasken>().gebeZeileFreiesSchemaEin();

            Assert.Equal("07:30 2025-04-14T07:30 LyP 1.5*4=6 KF 30 NPH 8 | Kopie, Eingabe leer", ergebnis);
        }

        /// <summary>
        /// hinzufuegenMoeglich nimmt keine Zeile ohne Werte (auch nicht mit Uhrzeit allein); eine zweite Zeile mit
        /// derselben Uhrzeit wird abgewiesen, die erste bleibt
        /// </summary>
        [Fact]
        public void FreiesSchemaNimmtKeineZeileOhneWerteUndKeineDoppelteUhrzeit()
        {
            string[] ergebnis = Testumgebung.erstelleClient<ClientEingabenUntermasken>().pruefeRegelnFreiesSchema();

            Assert.Equal(new[] { "leer: 0", "nur Uhrzeit: 0", "doppelt: 07:30 KF 30" }, ergebnis);
        }

        /// <summary>
        /// Beim Bearbeiten wird eine Zeile, deren Uhrzeit auf die einer anderen Zeile geändert wird, abgewiesen; beide Zeilen
        /// bleiben wie sie waren
        /// </summary>
        [Fact]
        public void FreiesSchemaBearbeitenNimmtKeineDoppelteUhrzeit()
        {
            string ergebnis = Testumgebung.erstelleClient<ClientEingabenUntermasken>().bearbeiteZeileAufDoppelteUhrzeit();

            Assert.Equal("07:30 KF 30, 09:00 KF 40", ergebnis);
        }

        /// <summary>
        /// Ein Haken an einer App in LstGesundheitsApps steht nach validiereDaten in GesundheitsApps, wird mit der Untermaske
        /// gespeichert und beim nächsten Laden wieder gelesen
        /// </summary>
        [Fact]
        public void HakenEinerGesundheitsAppWirdGespeichertUndGeladen()
        {
            using (Testserver server = new Testserver())
            {
                string ergebnis = Testumgebung.erstelleClient<ClientEingabenUntermasken>().hakeGesundheitsAppAnUndLadeSie(server.adresse);

                Assert.Equal("Oviva: True True, Zanadio: False False", ergebnis);
            }
        }
    }

    /// <summary>
    /// Client ohne Oberfläche in eigenem Bereich (Wörterbuch als Anwendungsressourcen); Eingaben gehen über die Bindungen der
    /// Ansicht aus dem Quellbaum an das ViewModel
    /// </summary>
    public class ClientEingabenUntermasken : MarshalByRefObject
    {
        private const int PATIENT = 4712;
        private static readonly DateTime Tag = new DateTime(2025, 4, 14);
        private const string ANSICHTFREIESSCHEMA = "011_QuaroVioClientPatient/src/Ansichten/FrmFreiesSchema.xaml";
        private const string ANSICHTGESUNDHEITSAPPS = "011_QuaroVioClientPatient/src/Ansichten/FrmGesundheitsApps.xaml";
        private static readonly XNamespace _wpf = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

        public string gebeZeileFreiesSchemaEin()
        {
            VmFreiesSchema vm = oeffneFreiesSchema();
            FreiesSchema eingabe = vm.freiesSchemaEingabe;
            gebeEin(vm, ANSICHTFREIESSCHEMA, "freiesSchemaEingabe.uhrzeit", "07:30");
            waehleAus(vm, ANSICHTFREIESSCHEMA, "freiesSchemaEingabe.mahlzeiteninsulinart", "LyP");
            gebeEin(vm, ANSICHTFREIESSCHEMA, "freiesSchemaEingabe.mahlzeiteninsulinEinheiten", 1.5);
            gebeEin(vm, ANSICHTFREIESSCHEMA, "freiesSchemaEingabe.durchschnittlicheErnaehrung", 4.0);
            gebeEin(vm, ANSICHTFREIESSCHEMA, "freiesSchemaEingabe.korrekturfaktor", 30.0);
            waehleAus(vm, ANSICHTFREIESSCHEMA, "freiesSchemaEingabe.verzoegerungsinsulinart", "NPH");
            gebeEin(vm, ANSICHTFREIESSCHEMA, "freiesSchemaEingabe.verzoegerungsinsulindosis", 8.0);
            vm.kommandoFreiesSchemaNeu.Execute(null);

            FreiesSchema zeile = vm.lstFreiesSchema.Single();
            return string.Format(CultureInfo.InvariantCulture, "{0} {1:yyyy-MM-ddTHH:mm} {2} {3}*{4}={5} KF {6} {7} {8} | {9}, Eingabe {10}",
                                 zeile.uhrzeit, zeile.untersuchungsdatum, zeile.mahlzeiteninsulinart.speicherWert, zeile.mahlzeiteninsulinEinheiten,
                                 zeile.durchschnittlicheErnaehrung, zeile.mahlzeitendosis, zeile.korrekturfaktor, zeile.verzoegerungsinsulinart.speicherWert,
                                 zeile.verzoegerungsinsulindosis, ReferenceEquals(zeile, eingabe) ? "dieselbe" : "Kopie",
                                 vm.freiesSchemaEingabe.uhrzeit == null && vm.freiesSchemaEingabe.korrekturfaktor == 0 ? "leer" : "gefüllt");
        }

        public string[] pruefeRegelnFreiesSchema()
        {
            VmFreiesSchema vm = oeffneFreiesSchema();
            vm.kommandoFreiesSchemaNeu.Execute(null);
            string leer = "leer: " + vm.lstFreiesSchema.Count;

            gebeEin(vm, ANSICHTFREIESSCHEMA, "freiesSchemaEingabe.uhrzeit", "09:00");
            vm.kommandoFreiesSchemaNeu.Execute(null);
            string nurUhrzeit = "nur Uhrzeit: " + vm.lstFreiesSchema.Count;

            foreach (double korrekturfaktor in new[] { 30.0, 40.0 })
            {
                gebeEin(vm, ANSICHTFREIESSCHEMA, "freiesSchemaEingabe.uhrzeit", "07:30");
                gebeEin(vm, ANSICHTFREIESSCHEMA, "freiesSchemaEingabe.korrekturfaktor", korrekturfaktor);
                vm.kommandoFreiesSchemaNeu.Execute(null);
            }
            string doppelt = "doppelt: " + string.Join(", ", vm.lstFreiesSchema.Select(x => x.uhrzeit + " KF " + x.korrekturfaktor.ToString(CultureInfo.InvariantCulture)));

            return new[] { leer, nurUhrzeit, doppelt };
        }

        public string bearbeiteZeileAufDoppelteUhrzeit()
        {
            VmFreiesSchema vm = oeffneFreiesSchema();
            foreach (var zeile in new[] { Tuple.Create("07:30", 30.0), Tuple.Create("09:00", 40.0) })
            {
                gebeEin(vm, ANSICHTFREIESSCHEMA, "freiesSchemaEingabe.uhrzeit", zeile.Item1);
                gebeEin(vm, ANSICHTFREIESSCHEMA, "freiesSchemaEingabe.korrekturfaktor", zeile.Item2);
                vm.kommandoFreiesSchemaNeu.Execute(null);
            }

            vm.freiesSchemaSelektiert = vm.lstFreiesSchema.Single(x => x.uhrzeit == "09:00");
            vm.kommandoFreiesSchemaBearbeiten.Execute(null);
            gebeEin(vm, ANSICHTFREIESSCHEMA, "freiesSchemaEingabe.uhrzeit", "07:30");
            vm.kommandoFreiesSchemaNeu.Execute(null);

            return string.Join(", ", vm.lstFreiesSchema.OrderBy(x => x.uhrzeit).Select(x => x.uhrzeit + " KF " + x.korrekturfaktor.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// ein Patient mit einem Besuch; die Untermaske geöffnet wie das Datenblatt sie öffnet (datenUntermaske aus
        /// GesundheitsApps.ladeDatensatz, dann das ViewModel), ein Haken wie FrmGesundheitsApps ihn setzt, gespeichert wie
        /// VmDatenblatt.speichernDerDaten (validiereDaten, dann lstDatenUntermasken.speichereDaten) und neu geladen
        /// </summary>
        public string hakeGesundheitsAppAnUndLadeSie(string adresse)
        {
            Signatur klinik = new Signatur("KLINIK1");
            Testumgebung.starteKlinik(adresse, klinik);
            PrismObjekte.eventAggregator = new EventAggregator();
            try
            {
                Testumgebung.speichereEinrichtungKlinik1();
                Stamm stamm = new Stamm(Stamm.holeNeuePatientennummer()) { nachname = "App", vorname = "Alma", geburtsdatum = new DateTime(1980, 2, 3), versStatus2 = "" };
                Stamm.speicherePatient(stamm);

                VmDatenblatt datenblatt = new VmDatenblatt { datenUntermaske = GesundheitsApps.ladeDatensatz(stamm, Tag, klinik) };
                VmGesundheitsApps vm = new VmGesundheitsApps(datenblatt);
                hakeAn(vm, "App Oviva");

                Assert.True(vm.validiereDaten());
                bool imDatensatz = ((GesundheitsApps)datenblatt.datenUntermaske).Oviva;
                bool zanadioImDatensatz = ((GesundheitsApps)datenblatt.datenUntermaske).Zanadio;
                datenblatt.lstDatenUntermasken.Add(datenblatt.datenUntermaske);
                datenblatt.lstDatenUntermasken.speichereDaten();

                GesundheitsApps geladen = GesundheitsApps.ladeDatensatz(stamm, Tag, klinik);
                return "Oviva: " + imDatensatz + " " + geladen.Oviva + ", Zanadio: " + zanadioImDatensatz + " " + geladen.Zanadio;
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        /// <summary>
        /// die empfohlene Liste eines Tages, geöffnet wie VmInsulintherapie.initialisiereFreiesSchema sie öffnet
        /// </summary>
        private static VmFreiesSchema oeffneFreiesSchema()
        {
            Testumgebung.starteAnwendung();
            FreiesSchema freiesSchema = new FreiesSchema(PATIENT, Tag);
            VmFreiesSchema vm = new VmFreiesSchema(freiesSchema.lstFreiesSchemaEmpfohlen, null) { untersuchungsdatum = Tag };
            vm.aktualisiereVM();
            return vm;
        }

        /// <summary>
        /// setzt den Haken der App mit dieser Beschriftung: die Apps stehen, wie FrmGesundheitsApps sie zeigt, in den
        /// ItemsControls unter LstGesundheitsApps, jedes weitere über {Binding} eine Ebene tiefer; die CheckBox bindet
        /// Beschriftung (Content) und Haken (IsChecked)
        /// </summary>
        private static void hakeAn(VmGesundheitsApps vm, string beschriftung)
        {
            XElement liste = ladeAnsicht(ANSICHTGESUNDHEITSAPPS).Descendants(_wpf + "ItemsControl").Single(x => pfad((string)x.Attribute("ItemsSource")) == "LstGesundheitsApps");
            XElement haken = liste.Descendants(_wpf + "CheckBox").Single();
            IEnumerable eintraege = (IEnumerable)wert(vm, "LstGesundheitsApps");
            int ebenen = liste.Descendants(_wpf + "ItemsControl").Count(x => (string)x.Attribute("ItemsSource") == "{Binding}");
            for (int ebene = 0; ebene < ebenen; ebene++)
            {
                eintraege = eintraege.Cast<IEnumerable>().SelectMany(x => x.Cast<object>()).ToList();
            }

            object app = eintraege.Cast<object>().Single(x => (string)wert(x, pfad((string)haken.Attribute("Content"))) == beschriftung);
            setze(app, pfad((string)haken.Attribute("IsChecked")), true);
        }

        /// <summary>
        /// gibt wert in das Feld der Ansicht ein, das an pfad gebunden ist (TextBox, nicht nur lesend), wie die Bindung ihn setzt
        /// </summary>
        private static void gebeEin(object dataContext, string ansicht, string pfadFeld, object eingabe)
        {
            XElement feld = ladeAnsicht(ansicht).Descendants(_wpf + "TextBox").Single(x => pfad((string)x.Attribute("Text")) == pfadFeld);
            Assert.DoesNotContain("Mode=OneWay", (string)feld.Attribute("Text"));
            setze(dataContext, pfadFeld, eingabe);
        }

        /// <summary>
        /// wählt in der ComboBox der Ansicht, deren SelectedItem an pfad gebunden ist, den Eintrag ihrer ItemsSource mit
        /// diesem Speicherwert
        /// </summary>
        private static void waehleAus(object dataContext, string ansicht, string pfadFeld, string speicherwert)
        {
            XElement feld = ladeAnsicht(ansicht).Descendants(_wpf + "ComboBox").Single(x => pfad((string)x.Attribute("SelectedItem")) == pfadFeld);
            object eintrag = ((IEnumerable)wert(dataContext, pfad((string)feld.Attribute("ItemsSource")))).Cast<AuswahlOption>().Single(x => x.speicherWert == speicherwert);
            setze(dataContext, pfadFeld, eintrag);
        }

        private static XDocument ladeAnsicht(string ansicht, [CallerFilePath] string dateiHier = "")
        {
            return XDocument.Load(Path.Combine(Path.GetDirectoryName(dateiHier), "..", "..", ansicht));
        }

        /// <summary>
        /// der Pfad einer Bindung "{Binding pfad, …}" (leer, wenn das Attribut keine solche Bindung ist)
        /// </summary>
        private static string pfad(string bindung)
        {
            return Regex.Match(bindung ?? string.Empty, @"^\{Binding ([\w.]+)\s*[,}]").Groups[1].Value;
        }

        private static object wert(object quelle, string pfadWert)
        {
            return pfadWert.Split('.').Aggregate(quelle, (x, name) => x.GetType().GetProperty(name).GetValue(x));
        }

        private static void setze(object ziel, string pfadWert, object eingabe)
        {
            int punkt = pfadWert.LastIndexOf('.');
            object besitzer = punkt < 0 ? ziel : wert(ziel, pfadWert.Substring(0, punkt));
            PropertyInfo eigenschaft = besitzer.GetType().GetProperty(pfadWert.Substring(punkt + 1));
            eigenschaft.SetValue(besitzer, eingabe);
        }
    }
}
