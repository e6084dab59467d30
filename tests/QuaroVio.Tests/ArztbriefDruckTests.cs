using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Xml.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Empfaenger;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Der Arztbrief eines Patienten mit einer Arztbriefempfängerin und einer empfohlenen CT (ArztbriefAuswahl → baueSeitenauf).
    /// Die Seiten von 005 laden unter Mono nicht (WPF: FixedPage, UserControl); der Test lädt darum, was
    /// ArztbriefAuswahl.ladeDaten/ladeVm aus den gespeicherten Datensätzen den Seiten gibt (den Empfänger der Druckliste, die
    /// Blöcke des Briefs mit der Therapie des Insulinblocks), und liest die Texte der Seiten aus deren Bindungen: das
    /// Adressfeld und die Anrede (DataContext VmDruckArztbrief.empfaenger) und die Vorlage, die die Therapie nennt
    /// (holeArztbriefdatei, DataContext insulinTherapie).
    /// </summary>
    public class ArztbriefDruckTests
    {
        [Fact]
        public void ArztbriefZeigtAnschriftAnredeUndDosisDerTherapie()
        {
            using (Testserver server = new Testserver())
            {
                string[][] seiten = Testumgebung.erstelleClient<ClientArztbriefDruck>().baueArztbrief(server.adresse);

                Assert.Equal(new[] { "Eva Zahn", "Praxis am Markt", "Hauptstraße 5", "10115 Berlin" }, seiten[0]);
                Assert.Matches("Frau Eva Zahn,$", seiten[1].Single());
                Assert.Equal("ArztbriefInsulintherapieCT.xaml", seiten[2][0]);
                // je Tageszeit die Dosen von Normal- und Verzögerungsinsulin (ohne Dosis "-", dazwischen die Art des Insulins)
                string[] dosen(string tageszeit) => seiten[2].Single(x => x.StartsWith(tageszeit + " ")).Split(' ').Where(x => char.IsDigit(x[0]) || x == "-").ToArray();
                Assert.Equal(new[] { "8", "14" }, dosen("Morgens"));
                Assert.Equal(new[] { "-", "-" }, dosen("Mittags"));
                Assert.Equal(new[] { "-", "10" }, dosen("Abends"));
            }
        }
    }

    /// <summary>
    /// Client ohne Oberfläche: speichert Patient, Besuch mit CT und Empfängerin wie Datenblatt und Verwaltung, lädt sie wie
    /// die Druckliste des Arztbriefs und ArztbriefAuswahl.ladeDaten und gibt die Texte der Seiten zurück
    /// </summary>
    public class ClientArztbriefDruck : MarshalByRefObject
    {
        private const int PATIENT = 31;
        private static readonly DateTime BESUCH = new DateTime(2024, 3, 4);

        public string[][] baueArztbrief(string adresse)
        {
            Testumgebung.starteKlinik(adresse, new Signatur("KLINIK1"));
            try
            {
                Testumgebung.speichereEinrichtungKlinik1();
                Testumgebung.speichere("diabetik", PATIENT, null, "<stamm><dia_dat>2010-02-01</dia_dat><diab_typ>I</diab_typ><geb_dat>1980-07-09</geb_dat><name>Muster</name>"
                                                               + "<pat_nr>31</pat_nr><vorname>Jan</vorname></stamm>");
                // die empfohlene CT steht im Verlauf (art_emp 1): Normalinsulin morgens 8, Verzögerungsinsulin morgens 14, abends 10;
                // die Felder in der Reihenfolge der Datenverträge Verlauf und CT (nach Namen, die der Basis zuerst)
                Testumgebung.speichere("verlauf", PATIENT, BESUCH, "<verlauf><auf_dat>2024-03-04T00:00:00</auf_dat><pat_nr>31</pat_nr><art>A</art><art_emp>1</art_emp>"
                                                                 + "<emth_l_ab>10</emth_l_ab><emth_l_mo>14</emth_l_mo><emth_s_mo>8</emth_s_mo></verlauf>");

                // die Empfängerin wie in der Verwaltung angelegt und im Datenblatt dem Patienten zugeordnet
                EmpfaengerArzt zahn = new EmpfaengerArzt(EmpfaengerArzt.holeNeueArztID())
                {
                    anrede = Anrede.holeOption("Frau"), vorname = "Eva", nachname = "Zahn", institution = "Praxis am Markt", strasse = "Hauptstraße 5", plz = "10115", ort = "Berlin"
                };
                EmpfaengerArzt.speichereEmpfaenger(zahn);
                EmpfaengerPatient.speichereListeArztbriefempfaenger(PATIENT, new EmpfaengerArztListe { zahn });

                // die Druckliste (VmPatientSucheDrucklisteArztbrief): Empfänger des Patienten, ein Brief zum Besuch
                Termin termin = new Termin(BESUCH, AuflistungenVerlauf.artUntersuchung.ambulant);
                TerminArztbrief brief = new TerminArztbrief(termin) { listeEmpfaenger = EmpfaengerArztListe.ladeListeArztbriefempfaenger(PATIENT, string.Empty) };

                // ArztbriefAuswahl.ladeDaten lädt den Patienten; ladeVm gibt der Seite den ersten Empfänger
                Stamm stamm = Stamm.ladePatient(PATIENT);
                Dictionary<string, object> vm = new Dictionary<string, object> { ["empfaenger"] = brief.listeEmpfaenger[0] };

                // die Blöcke des Briefs wie ArztbriefAuswahl.ladeDaten (ohne Stammdetail); der Insulinblock lädt die Therapie
                // (ArztbriefBlockInsulintherapie.ladeInsulintherapie), ihre Vorlage wie ladeArztbriefdatei, darin die Therapie
                // als insulinTherapie
                brief.listeArztbriefBloecke = ArztbriefBlock.ladeListe();
                brief.listeArztbriefBloecke.setzeAusschluss(ArztbriefBlock.holeOptionStmDetail());
                brief.listeArztbriefBloecke.ladeArztbriefDaten(stamm, brief.termin);
                BasisInsulinTherapie therapie = brief.listeArztbriefBloecke.OfType<ArztbriefBlockInsulintherapie>().Single().insulintherapie;
                string vorlage = therapie.holeArztbriefdatei();

                return new[]
                {
                    textDerSeite("ArztbriefAdressBlock.xaml", vm).ToArray(),
                    textDerSeite("ArztbriefAnrede.xaml", vm).ToArray(),
                    new[] { vorlage }.Concat(textDerSeite(vorlage, new Dictionary<string, object> { ["insulinTherapie"] = therapie })).ToArray()
                };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        /// <summary>
        /// der Text einer Seite (005 Styles/Vorlagen), wie ihre Bindungen ihn zeigen: je TextBlock eine Zeile, die TextBlöcke
        /// einer Zeile eines Grids in einer; {Binding pfad} über die Wurzel des DataContext, die das erste Glied nennt
        /// (StringFormat wie die Bindung), {DynamicResource schluessel} aus dem Wörterbuch der Anwendung; leere Texte,
        /// Vorlagen in DataTemplate und Pfade über andere Wurzeln entfallen
        /// </summary>
        private static List<string> textDerSeite(string seite, Dictionary<string, object> wurzeln, [CallerFilePath] string dateiHier = "")
        {
            XNamespace wpf = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
            XDocument dokument = XDocument.Load(Path.Combine(Path.GetDirectoryName(dateiHier), "..", "..", "005_QuaroVioClientBerichte", "src", "Styles", "Vorlagen", seite));
            return dokument.Descendants(wpf + "TextBlock")
                           .Where(x => x.Attribute("Text") != null && !x.Ancestors(wpf + "DataTemplate").Any())
                           .GroupBy(x => x.Attribute("Grid.Row") == null ? (object)x : Tuple.Create(x.Parent, (string)x.Attribute("Grid.Row")))
                           .Select(zeile => string.Join(" ", zeile.Select(x => textDerBindung((string)x.Attribute("Text"), wurzeln)).Where(x => !string.IsNullOrEmpty(x))))
                           .Where(x => x.Length > 0)
                           .ToList();
        }

        private static string textDerBindung(string text, Dictionary<string, object> wurzeln)
        {
            Match ressource = Regex.Match(text, @"^\{DynamicResource (\w+)\}$");
            if (ressource.Success)
            {
                return (string)Application.Current.Resources[ressource.Groups[1].Value];
            }
            Match bindung = Regex.Match(text, @"^\{Binding ([\w.\[\]]+)(?:, Mode=\w+)?(?:, StringFormat=(?:\{\})?(.+))?\}$");
            if (!bindung.Success)
            {
                return text;
            }

            string[] glieder = bindung.Groups[1].Value.Split('.');
            object wert = wurzeln.ContainsKey(glieder[0]) ? wurzeln[glieder[0]] : null;
            foreach (string glied in glieder.Skip(1).TakeWhile(x => wert != null))
            {
                Match name = Regex.Match(glied, @"^(\w+)(?:\[(\d+)\])?$");
                // die Eigenschaft des Laufzeittyps (eine mit new verdeckte vor der der Basis), wie WPF sie findet
                PropertyInfo eigenschaft = null;
                for (Type typ = wert.GetType(); eigenschaft == null && typ != null; typ = typ.BaseType)
                {
                    eigenschaft = typ.GetProperty(name.Groups[1].Value, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                }
                wert = eigenschaft.GetValue(wert);
                if (wert != null && name.Groups[2].Success)
                {
                    wert = ((IList)wert)[int.Parse(name.Groups[2].Value)];
                }
            }

            if (wert == null || !bindung.Groups[2].Success)
            {
                return wert?.ToString();
            }
            string format = bindung.Groups[2].Value;
            return string.Format(format.StartsWith("{") ? format : "{0:" + format + "}", wert);
        }
    }
}
