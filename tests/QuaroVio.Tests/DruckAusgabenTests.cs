using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Xml.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Client.Druck.EreignisAnhaeufung;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Ausdrucke über den Server aus gespeicherten Besuchen, wie die Druckauswahlen von 008 sie laden: die
    /// Zusammenfassung (ZusammenfassungAuswahl) gelesen über die Bindungen ihrer Seite und eine Verlaufsgrafik eines
    /// Grafikprofils aus den Standardzeilen (VerlaufsgrafikenAuswahl) und der Text des HbA1c-Patientenanschreibens
    /// (VmDruckPatientenanschreiben). Die WPF-Seiten laufen unter Mono nicht.
    /// </summary>
    public class DruckAusgabenTests
    {
        [Fact]
        public void ZusammenfassungZeigtUeberschriftenUndWerteJeBesuch()
        {
            using (Testserver server = new Testserver())
            {
                string[][] seite = Testumgebung.erstelleClient<ClientDruckAusgaben>().druckeZusammenfassungProfil2(server.adresse);

                Assert.Contains("LDL", seite[0]);                                             // Überschrift des Felds 2 (LDL)
                Assert.Contains("130.0", seite[1].Select(x => x.Replace(',', '.')));         // sein Wert beim ersten Besuch
                Assert.Contains("110.0", seite[2].Select(x => x.Replace(',', '.')));         // und beim zweiten
            }
        }

        [Fact]
        public void GrafikprofilBmiZeichnetDenBmiDerBesuche()
        {
            using (Testserver server = new Testserver())
            {
                string[] grafik = Testumgebung.erstelleClient<ClientDruckAusgaben>().ladeGrafikProfilBmi(server.adresse);

                // eine Grafik, der BMI (Gewicht / Größe²) der zwei Besuche mit Gewicht und Größe; der Besuch ohne Größe fehlt
                Assert.Equal(new[] { "BMI", "27.9", "26.6" }, grafik);
            }
        }

        /// <summary>
        /// Das HbA1c-Patientenanschreiben, wie PatientanschreibenAuswahl.ladeVm es mit der Patientin als Empfängerin füllt
        /// (ohne Briefkopf, den XamlReader lädt): Anrede nach dem Geschlecht, Besuch, Wert und Zielwert in Sätzen aus dem Wörterbuch
        /// </summary>
        [Fact]
        public void HbA1cPatientenanschreibenNenntBesuchWertUndZiel()
        {
            using (Testserver server = new Testserver())
            {
                string[] zeilen = Testumgebung.erstelleClient<ClientDruckAusgaben>().schreibePatientenanschreiben(server.adresse);

                Assert.Equal("Sehr geehrte Frau Anna Muster,", zeilen[0]);
                Assert.Equal("wir möchten Sie über den HbA1c-Wert aus der Untersuchung von Anna Muster am 06.05.2024 informieren.", zeilen[2]);
                Assert.StartsWith("Der HbA1c-Wert betrug 7,2 %", zeilen[4]);
                Assert.StartsWith("Angestrebt wird ein HbA1c-Wert unter ", zeilen[6]);
                Assert.Equal("Mit freundlichen Grüßen", zeilen[10]);
            }
        }
    }

    /// <summary>
    /// Client ohne Oberfläche in eigenem Bereich: Einrichtung KLINIK1 mit den Einheitendefinitionen wie nach dem Start,
    /// ein Patient mit Besuchen
    /// </summary>
    public class ClientDruckAusgaben : MarshalByRefObject
    {
        private const int PATIENT = 4711;

        private static void starte(string adresse)
        {
            Application anwendung = Testumgebung.starteKlinik(adresse, new Signatur("KLINIK1"));
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition] = Einheitendefinition.ladeEinheitendefinitionen();
            Testumgebung.speichere(Stamm._bezeichnungTabelle, PATIENT, null, "<stamm><geb_dat>1970-05-12</geb_dat><name>Muster</name><pat_nr>4711</pat_nr><vorname>Anna</vorname></stamm>");
        }

        private static void speichereBesuch(DateTime datum, string felder)
        {
            Testumgebung.speichere(Verlauf._bezeichnungTabelle, PATIENT, datum, "<verlauf><pat_nr>4711</pat_nr><auf_dat>" + datum.ToString("yyyy-MM-ddTHH:mm:ss") + "</auf_dat><art>A</art>"
                                                                               + felder + "</verlauf>");
        }

        /// <summary>
        /// die Zusammenfassung des Profils 2 (mit LDL) über ZusammenfassungAuswahl wie VmAusgaben: ladeEinstellungen, ladeDaten,
        /// ladeVm für die erste Seite; gelesen wie die Seite Zusammenfassung.xaml sie bindet: [0] die Überschriften, dann je Zeile die Werte
        /// </summary>
        public string[][] druckeZusammenfassungProfil2(string adresse)
        {
            starte(adresse);
            try
            {
                speichereBesuch(new DateTime(2024, 1, 15), "<chol_ldl>130</chol_ldl><mad>95</mad>");
                speichereBesuch(new DateTime(2024, 5, 6), "<chol_ldl>110</chol_ldl><mad>92</mad>");

                ZusammenfassungAuswahl auswahl = new ZusammenfassungAuswahl { strZusammen = new struktZusammenfassung { artAusgabe = AuflistungenZusammenfassung.zusammenfassungArtAusgabe.komplett, profil = 2 } };
                auswahl.patienten.Add(new Patient { stamm = new Stamm(PATIENT) });
                auswahl.ladeEinstellungen();
                auswahl.ladeDaten(0);
                VmDruckZusammenfassung vm = (VmDruckZusammenfassung)auswahl.ladeVm(0, 0);

                const string SEITE = "005_QuaroVioClientBerichte/src/BerichtDateien/Zusammenfassung.xaml";
                return new[] { SeiteBindungen.texte(SEITE, "listeUeberschriften", vm.listeUeberschriften).SelectMany(x => x).ToArray() }
                       .Concat(SeiteBindungen.texte(SEITE, "listeDaten", vm.listeDaten).Select(x => x.ToArray()))
                       .ToArray();
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        /// <summary>
        /// der Text des Patientenanschreibens zu einem Besuch mit HbA1c, je Zeile; der Verlauf wie PatientanschreibenAuswahl.ladeDaten ihn lädt
        /// </summary>
        public string[] schreibePatientenanschreiben(string adresse)
        {
            starte(adresse);
            try
            {
                Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.spracheinstellung] = "de-DE";
                Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.normalbereichHbA1c] = HbA1cNormalbereich.ladeDaten();
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Testumgebung.speichere(Stamm._bezeichnungTabelle, PATIENT, null, "<stamm><geb_dat>1970-05-12</geb_dat><geschl>W</geschl><name>Muster</name><pat_nr>4711</pat_nr><vorname>Anna</vorname></stamm>");
                Testumgebung.speichere(Verlauf._bezeichnungTabelle, PATIENT, new DateTime(2024, 5, 6), "<verlauf><auf_dat>2024-05-06T00:00:00</auf_dat><pat_nr>4711</pat_nr><art>A</art><hba1c>7.2</hba1c></verlauf>");

                Patient patient = new Patient { stamm = Stamm.ladePatient(PATIENT) };
                Verlauf verlauf = Verlauf.ladeDatensatz(patient.stamm, new DateTime(2024, 5, 6), AuflistungenVerlauf.artUntersuchung.ambulant, new Signatur("KLINIK1"));
                VmDruckPatientenanschreiben vm = new VmDruckPatientenanschreiben(verlauf, patient) { empfaenger = patient.stamm };
                vm.erstelleInhalt();
                return vm.text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        /// <summary>
        /// das Grafikprofil 6 der Standardzeilen (BMI) wie VerlaufsgrafikenAuswahl: ladeEinstellungen lädt das Profil, ladeDaten
        /// je Grafikparameter die Punkte; je Grafik die Bezeichnung des Parameters (wie Grafiken.xaml sie zeigt) und die Messwerte (eine Stelle).
        /// Die Besuche speichert Verlauf.speichereVerlauf wie das Datenblatt: ein nicht eingegebener Wert steht als 0 im Datensatz.
        /// </summary>
        public string[] ladeGrafikProfilBmi(string adresse)
        {
            starte(adresse);
            try
            {
                Stamm stamm = Stamm.ladePatient(PATIENT);
                foreach ((DateTime datum, double gewicht, double groesse) in new[] { (new DateTime(2024, 1, 15), 82.5, 172), (new DateTime(2024, 3, 11), 81, 0), (new DateTime(2024, 5, 6), 80.1, 173.5) })
                {
                    Verlauf verlauf = Verlauf.erstelleNeuesVerlaufsobjektWeitereUntersuchungen(stamm, datum, datum, AuflistungenVerlauf.artUntersuchung.ambulant, new Signatur("KLINIK1"));
                    verlauf.gewicht = gewicht;
                    verlauf.groesse = groesse;
                    Verlauf.speichereVerlauf(verlauf, null);
                }

                GrafikProfil profil = GrafikProfil.ladeProfil(6);
                return profil.lstGrafikParameter.Select(x => GrafikElement.ladeDaten(stamm, x))
                             .SelectMany(grafik => new[] { grafik.grafikParameter.grafikParameterXML.bezeichnungLang }
                                                   .Concat(grafik.Select(x => x.messwert.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture))))
                             .ToArray();
            }
            finally
            {
                Testumgebung.trenne();
            }
        }
    }

    /// <summary>
    /// liest eine Berichtsseite (XAML aus dem Quellbaum) so, wie WPF ihre Listen bindet: das ItemsControl mit
    /// ItemsSource="{Binding liste}", seine Vorlage (ItemTemplate als Element oder StaticResource der Seite) und darin der Text
    /// des TextBlocks je Eintrag; hält die Vorlage ein ItemsControl über {Binding}, je Untereintrag. Ohne Vorlage zeigt WPF
    /// den Eintrag mit ToString (den Typnamen).
    /// </summary>
    internal static class SeiteBindungen
    {
        private static readonly XNamespace _wpf = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private static readonly XNamespace _xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>
        /// je Eintrag der Liste die Texte, die die Seite für ihn zeigt
        /// </summary>
        public static List<List<string>> texte(string seite, string liste, IEnumerable eintraege, [CallerFilePath] string dateiHier = "")
        {
            XDocument dokument = XDocument.Load(Path.Combine(Path.GetDirectoryName(dateiHier), "..", "..", seite));
            XElement listeSeite = dokument.Descendants(_wpf + "ItemsControl").Single(x => (string)x.Attribute("ItemsSource") == "{Binding " + liste + "}");
            return eintraege.Cast<object>().Select(x => texteEintrag(dokument, listeSeite, x)).ToList();
        }

        private static List<string> texteEintrag(XDocument dokument, XElement liste, object eintrag)
        {
            string ressource = Regex.Match((string)liste.Attribute("ItemTemplate") ?? string.Empty, @"^\{StaticResource (\w+)\}$").Groups[1].Value;
            XElement vorlage = ressource.Length > 0
                ? dokument.Descendants(_wpf + "DataTemplate").Single(x => (string)x.Attribute(_xaml + "Key") == ressource)
                : liste.Element(_wpf + "ItemsControl.ItemTemplate")?.Element(_wpf + "DataTemplate");
            if (vorlage == null)
            {
                return new List<string> { eintrag.ToString() };
            }

            XElement unterliste = vorlage.Descendants(_wpf + "ItemsControl").FirstOrDefault(x => (string)x.Attribute("ItemsSource") == "{Binding}");
            if (unterliste != null)
            {
                return ((IEnumerable)eintrag).Cast<object>().SelectMany(x => texteEintrag(dokument, unterliste, x)).ToList();
            }

            string pfad = Regex.Match((string)vorlage.Descendants(_wpf + "TextBlock").First(x => x.Attribute("Text") != null).Attribute("Text"), @"^\{Binding (\w+)").Groups[1].Value;
            return new List<string> { Convert.ToString(eintrag.GetType().GetProperty(pfad).GetValue(eintrag)) };
        }
    }
}
