/*
 * Runs the client side of a free patient group search against a test server and checks which
 * patients come back. The test creates ClientPatientengruppe through Testumgebung.erstelleClient
 * and gets plain strings back. The client stores two patients with one visit each, sets the HbA1c
 * element as the page would, and searches as suchePatienten does. waehleWieAnsicht reads the XAML
 * page of the view and resolves its ComboBox bindings against the element by reflection.
 */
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
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Suche.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Freie Patientengruppe über ihr ViewModel, wie die Seite FrmPatientengruppeFreiWaehlbar es bedient: Zeitraum im
    /// ViewModel, Seite "Verlaufsdaten" gewählt, beim Element HbA1c der Vergleich "größer als" aus einer Auswahlliste der
    /// Seite (an die Eigenschaften gebunden, die die Vorlage der Elemente nennt), 7,5 eingegeben, das Element aktiviert;
    /// gesucht wird wie in suchePatienten (deren Mauszeiger und Fokus braucht WPF, das Mono fehlt).
    /// </summary>
    public class PatientengruppeTests
    {
        [Fact]
        public void HbA1cGroesserAlsFindetNurDenPatientenDarueber()
        {
            using (Testserver server = new Testserver())
            {
                string[] ergebnis = Testumgebung.erstelleClient<ClientPatientengruppe>().sucheHbA1cGroesser(server.adresse);

                // 8.0 is above 7.5 and 7.0 is not, so only patient 2 may be found.
                Assert.Equal(new[] { "True", "2 Beispiel, Bernd" }, ergebnis);
            }
        }
    }

    public class ClientPatientengruppe : MarshalByRefObject
    {
        public string[] sucheHbA1cGroesser(string adresse)
        {
            Testumgebung.starteKlinik(adresse, new Signatur("KLINIK1")).Properties[AuflistungenAllgemein.eigenschaftenApplication.istSWEETZentrum] = false;
            // The view model needs the static aggregator while it is built, so it is created first
            // and set back to null in the finally block.
            PrismObjekte.eventAggregator = new EventAggregator();
            try
            {
                Testumgebung.speichereEinrichtungKlinik1();
                // zwei Patienten mit je einem Besuch: HbA1c 7,0 und 8,0
                Testumgebung.speichere("diabetik", 1, null, "<stamm><name>Muster</name><pat_nr>1</pat_nr><vorname>Anna</vorname></stamm>");
                Testumgebung.speichere("diabetik", 2, null, "<stamm><name>Beispiel</name><pat_nr>2</pat_nr><vorname>Bernd</vorname></stamm>");
                DateTime besuch = new DateTime(2025, 3, 10);
                foreach (var (patient, wert) in new[] { (1, "7.0"), (2, "8.0") })
                {
                    Testumgebung.speichere("verlauf", patient, besuch, "<verlauf><pat_nr>" + patient + "</pat_nr><auf_dat>2025-03-10T00:00:00</auf_dat><hba1c>" + wert + "</hba1c></verlauf>");
                }

                VmPatientengruppeFreiWaehlbar gruppe = new VmPatientengruppeFreiWaehlbar { datumVon = new DateTime(2025, 1, 1), datumBis = new DateTime(2025, 12, 31) };
                // Index 1 assumes "Verlaufsdaten" is the second page; if the page order changes,
                // the Single lookup below fails.
                gruppe.gewaehltesItem = gruppe.seiten[1];
                PatientengruppeElementBasis hba1c = gruppe.gewaehltesItem.elementListe.Single(x => x.abfrageFeld == "verl.hba1c");
                waehleWieAnsicht(hba1c, "größer als");
                // The value is formatted with the current culture, so under German settings the
                // element receives "7,5", as a user would type it.
                hba1c.kriteriumSucheText = 7.5.ToString(CultureInfo.CurrentCulture);
                hba1c.elementAktiviert = true;
                // This is checked after activation, so it shows whether the search command accepts
                // the group as configured.
                bool sucheMoeglich = gruppe.patientenSuche.CanExecute(null);

                // wie suchePatienten im Zeitraum
                gruppe.seiten.datumVon = gruppe.datumVon.Value;
                // The search reads the range and the flag from seiten, not from the view model, so
                // they are copied over first.
                gruppe.seiten.datumBis = gruppe.datumBis;
                gruppe.seiten.sucheEingeschraenktZeitraumNichtDagewesen = gruppe.patientenImZeitraumNichtDagewesen;
                PatientengruppeDatensatzListe gefunden = PatientengruppeDatensatz.sucheDatensaetze(gruppe.seiten.aktivierteElemente());
                // All hits are joined with "; ", so an extra match shows up as a longer string
                // rather than a second entry.
                return new[] { sucheMoeglich.ToString(),
                               string.Join("; ", Stamm.ladePatientengruppe(gefunden.listePatienten()).Select(x => x.patnummer + " " + x.nachname + ", " + x.vorname)) };
            }
            finally
            {
                PrismObjekte.eventAggregator = null;
                Testumgebung.trenne();
            }
        }

        /// <summary>
        /// wählt den Eintrag mit dem gezeigten Text in der Auswahlliste der Vorlage der Elemente (ComboBox mit ItemsSource,
        /// DisplayMemberPath und SelectedItem), die das Element hat, wie WPF die Bindungen am Element auflöst
        /// </summary>
        private static void waehleWieAnsicht(PatientengruppeElementBasis element, string text, [CallerFilePath] string dateiHier = "")
        {
            XNamespace wpf = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
            // The path is built from the caller's source file given by CallerFilePath, not from
            // the output folder, so the source tree must be present.
            XDocument ansicht = XDocument.Load(Path.Combine(Path.GetDirectoryName(dateiHier), "..", "..", "012_QuaroVioClientSuche", "src", "Ansichten", "FrmPatientengruppeFreiWaehlbar.xaml"));
            // Returns the property name of a plain binding, for example "{Binding Name}" gives
            // "Name". It returns an empty string for a missing attribute or any other form.
            string pfad(XElement auswahl, string eigenschaft) => Regex.Match((string)auswahl.Attribute(eigenschaft) ?? "", @"^\{Binding (\w+)\}$").Groups[1].Value;
            PropertyInfo eigenschaftElement(string name) => element.GetType().GetProperty(name);

            foreach (XElement auswahl in ansicht.Descendants(wpf + "DataTemplate").Descendants(wpf + "ComboBox"))
            {
                // An empty or unknown name gives no property, so ComboBoxes bound to other element
                // types are skipped.
                IEnumerable liste = eigenschaftElement(pfad(auswahl, "ItemsSource"))?.GetValue(element) as IEnumerable;
                // Takes the first item whose DisplayMemberPath property equals the text; strings
                // compare by value here.
                object eintrag = liste?.Cast<object>().FirstOrDefault(x => Equals(x.GetType().GetProperty((string)auswahl.Attribute("DisplayMemberPath")).GetValue(x), text));
                if (eintrag != null)
                {
                    // Only the first matching ComboBox is set. If none matches, the element stays
                    // unchanged without an error.
                    eigenschaftElement(pfad(auswahl, "SelectedItem")).SetValue(element, eintrag);
                    return;
                }
            }
        }
    }
}
