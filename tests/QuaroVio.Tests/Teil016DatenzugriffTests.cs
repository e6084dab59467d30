using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SonstigeDaten;
using QuaroVio.Daten.Datenstrukturen.SonstigeDaten.Strukturqualitaet;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Funktionen.Kopierer;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Teil 016: DatenbehaelterDBF schreibt den Aufgabentext und den Datenteil für den Server und liest die Datensätze
    /// einer Antwort zurück in die Datenklassen. Über den Server: Patientenzahlen, Strukturqualität und Verlaufsgrafiken, wie die
    /// Masken und Druckauswahlen sie speichern und laden.
    /// </summary>
    public class Teil016DatenzugriffTests
    {
        private static DatenbehaelterDBF<JahresListe, Jahr> erstelleBehaelter()
        {
            // ohne Verbindung: der Aufgabentext und das Lesen der Antwort brauchen den Client nicht
            return new DatenbehaelterDBF<JahresListe, Jahr>((QuaroVioServerDiensteClient)null);
        }

        [Fact]
        public void AntwortWirdInDieDatenklassenGelesen()
        {
            DatenbehaelterDBF<JahresListe, Jahr> behaelter = erstelleBehaelter();
            behaelter.xmlErgebnis = "<VFPData><termin><jahr>2024</jahr></termin><termin><jahr>2023</jahr></termin></VFPData>";

            JahresListe jahre = behaelter.ladeListeDirekt();

            Assert.Equal(new[] { 2024, 2023 }, jahre.Select(x => x.jahresZahl).ToArray());
            Assert.Equal(366, jahre[0].tageGesamt);
        }

        [Fact]
        public void SteuerzeichenInDerAntwortWerdenEntfernt()
        {
            DatenbehaelterDBF<JahresListe, Jahr> behaelter = erstelleBehaelter();
            behaelter.xmlErgebnis = "<VFPData><termin><jahr>20&#x3;24</jahr></termin></VFPData>";

            JahresListe jahre = behaelter.ladeListeDirekt();

            Assert.Equal(2024, Assert.Single(jahre).jahresZahl);
        }

        [Fact]
        public void DatenteilWirdAlsVfpDataGeschrieben()
        {
            DatenbehaelterDBF<JahresListe, Jahr> behaelter = erstelleBehaelter();

            XDocument daten = XDocument.Parse(behaelter.konvertiereListeZuXml(new JahresListe { new Jahr(2022) }));

            Assert.Equal("VFPData", daten.Root.Name.LocalName);
            XElement datensatz = Assert.Single(daten.Root.Elements());
            Assert.Equal("termin", datensatz.Name.LocalName);
            Assert.Equal("2022", (string)datensatz.Element("jahr"));
        }

        [Fact]
        public void AufgabentextNenntTabellePatientKriteriumUndDatum()
        {
            DatenbehaelterDBF<JahresListe, Jahr> behaelter = erstelleBehaelter();
            behaelter.vfpFunktion = "datenzugriff";
            behaelter.tabelle = "verlauf";
            behaelter.patient = 4711;
            behaelter.kriterium = "art = 'A'";
            behaelter.termin = new System.DateTime(2024, 3, 1);

            XDocument aufgabe = XDocument.Parse(behaelter.erstelleFoxProAufgabenText());
            string wert(string name) => aufgabe.Descendants().Single(x => x.Name.LocalName == name).Value;

            Assert.Equal("datenzugriff", wert("vfpFunktion"));
            Assert.Equal("verlauf", wert("tabelle"));
            Assert.Equal("4711", wert("patient"));
            Assert.Equal("art = 'A'", wert("kriterium"));
            Assert.Equal("01.03.2024", wert("termin"));
        }

        [Fact]
        public void PatientenzahlenMitGeaendertemJahrErsetzenDieGespeicherteZeile()
        {
            using (Testserver server = new Testserver())
            {
                string[] zeilen = Testumgebung.erstelleClient<ClientTeil016Datenzugriff>().aendereJahrPatientenzahlen(server.adresse);

                // die Angabe für 2019, im Bearbeiten auf 2018 gesetzt: eine Zeile, 2018 mit ihren Zahlen
                Assert.Equal(new[] { "2018:12/30/1" }, zeilen);
            }
        }

        [Fact]
        public void StrukturqualitaetMitGeaendertemDatumErsetztDieGespeicherteZeile()
        {
            using (Testserver server = new Testserver())
            {
                string[] daten = Testumgebung.erstelleClient<ClientTeil016Datenzugriff>().aendereDatumStrukturqualitaet(server.adresse);

                // die Strukturqualität vom 01.03.2024, im Bearbeiten auf den 15.04.2024 gesetzt: ein Datensatz mit dem neuen Datum
                Assert.Equal(new[] { "2024-04-15" }, daten);
            }
        }

        [Fact]
        public void VerlaufsgrafikZeigtUmgerechneteWerteUndFuelltLueckenUeberZweiJahre()
        {
            using (Testserver server = new Testserver())
            {
                string[][] grafik = Testumgebung.erstelleClient<ClientTeil016Datenzugriff>().ladeVerlaufsgrafikHbA1c(server.adresse);

                // 6,05 % (Methode 2010: 5,05 ± 0,25) ist in der heutigen Methode (5,5 ± 0,5) 7,5 %; 7,0 % von 2023 bleibt
                Assert.Equal(new[] { "7.50", "7.00" }, grafik[0]);
                // die sieben Jahre dazwischen mit fünf Punkten auf der Geraden gefüllt
                Assert.Equal(new[] { "7.50", "7.43", "7.36", "7.29", "7.21", "7.14", "7.00" }, grafik[1]);
            }
        }
    }

    /// <summary>
    /// Client ohne Oberfläche in eigenem Bereich: Einrichtung KLINIK1 wie nach dem Start
    /// </summary>
    public class ClientTeil016Datenzugriff : MarshalByRefObject
    {
        private const int PATIENT = 4711;

        /// <summary>
        /// wie VmPatientenzahlen: eine neue Angabe speichern, die geladene Zeile als Kopie bearbeiten (Jahr geändert) und
        /// speichern; die danach geladenen Zeilen als Jahr:Typ1/Typ2/Typ3
        /// </summary>
        public string[] aendereJahrPatientenzahlen(string adresse)
        {
            Testumgebung.starteKlinik(adresse, new Signatur("KLINIK1"));
            try
            {
                Patientenzahlen.SpeichereDaten(new Patientenzahlen { JahrSrl = 2019, AnzahlTyp1 = 12, AnzahlTyp2 = 30, AnzahlTyp3 = 1 }, AuflistungenEingabemasken.modusBearbeitung.neu);

                Patientenzahlen bearbeitung = BasisDatenKopierer.erstelleKopie<Patientenzahlen>(Patientenzahlen.ladeDaten().Single());
                bearbeitung.JahrSrl = 2018;
                Patientenzahlen.SpeichereDaten(bearbeitung, AuflistungenEingabemasken.modusBearbeitung.bearbeiten);

                return Patientenzahlen.ladeDaten().Select(x => x.JahrSrl + ":" + x.AnzahlTyp1 + "/" + x.AnzahlTyp2 + "/" + x.AnzahlTyp3).ToArray();
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        /// <summary>
        /// wie VmAuswahlStrukturqualitaet und VmStrukturqualitaet: eine neue Strukturqualität speichern, die geladene im
        /// Bearbeiten mit einem anderen Datum (DatePicker an datumStrukturqualitaetNullable) speichern; die danach geladenen Daten
        /// </summary>
        public string[] aendereDatumStrukturqualitaet(string adresse)
        {
            Testumgebung.starteKlinik(adresse, new Signatur("KLINIK1"));
            try
            {
                Strukturqualitaet.speichereStrukturqualitaet(new Strukturqualitaet { datumStrukturqualitaet = new DateTime(2024, 3, 1), signatur = new Signatur("KLINIK1") },
                                                             AuflistungenEingabemasken.modusBearbeitung.neu);

                Strukturqualitaet bearbeitung = Strukturqualitaet.ladeListeStrukturqualitaet().Single();
                bearbeitung.datumStrukturqualitaetNullable = new DateTime(2024, 4, 15);
                Strukturqualitaet.speichereStrukturqualitaet(bearbeitung, AuflistungenEingabemasken.modusBearbeitung.bearbeiten);

                return Strukturqualitaet.ladeListeStrukturqualitaet().Select(x => x.datumStrukturqualitaet.ToString("yyyy-MM-dd")).ToArray();
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        /// <summary>
        /// das Grafikprofil 2 der Standardzeilen (HbA1c) wie VerlaufsgrafikenAuswahl.ladeDaten, mit zwei HbA1c-Methoden (ab 2010
        /// und ab 2020) und zwei Besuchen sieben Jahre auseinander: [0] die Punkte, [1] die Linie mit den gefüllten Punkten
        /// (Y, zwei Stellen)
        /// </summary>
        public string[][] ladeVerlaufsgrafikHbA1c(string adresse)
        {
            Application anwendung = Testumgebung.starteKlinik(adresse, new Signatur("KLINIK1"));
            try
            {
                anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition] = Einheitendefinition.ladeEinheitendefinitionen();
                HbA1cNormalbereich.speichereDaten(new HbA1cNormalbereich(new DateTime(2010, 1, 1)) { mittelwert = 5.05, standardabweichung = 0.25 }, AuflistungenEingabemasken.modusBearbeitung.neu);
                HbA1cNormalbereich.speichereDaten(new HbA1cNormalbereich(new DateTime(2020, 1, 1)) { mittelwert = 5.5, standardabweichung = 0.5 }, AuflistungenEingabemasken.modusBearbeitung.neu);
                anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.normalbereichHbA1c] = HbA1cNormalbereich.ladeDaten();
                speichereHbA1cBesuche();

                GrafikElementListe grafik = GrafikElement.ladeDaten(Stamm.ladePatient(PATIENT), GrafikProfil.ladeProfil(2).lstGrafikParameter.Single());
                return new[]
                {
                    grafik.punkteListe.Select(x => x.Y.ToString("0.00", CultureInfo.InvariantCulture)).ToArray(),
                    grafik.interpolierteListe.Select(x => x.Y.ToString("0.00", CultureInfo.InvariantCulture)).ToArray()
                };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        /// <summary>
        /// die Patientin und ihre Besuche mit HbA1c; eine eigene Methode, damit die Tabellennamen (aus dem Wörterbuch der
        /// Anwendung) erst nach dem Start gelesen werden
        /// </summary>
        private static void speichereHbA1cBesuche()
        {
            Testumgebung.speichere(Stamm._bezeichnungTabelle, PATIENT, null, "<stamm><geb_dat>2005-05-12</geb_dat><name>Muster</name><pat_nr>4711</pat_nr><vorname>Anna</vorname></stamm>");
            foreach ((DateTime datum, string hba1c) in new[] { (new DateTime(2016, 3, 1), "6.05"), (new DateTime(2023, 3, 1), "7.0") })
            {
                Testumgebung.speichere(Verlauf._bezeichnungTabelle, PATIENT, datum, "<verlauf><auf_dat>" + datum.ToString("yyyy-MM-ddTHH:mm:ss") + "</auf_dat><pat_nr>4711</pat_nr><art>A</art><hba1c>"
                                                                                   + hba1c + "</hba1c></verlauf>");
            }
        }
    }
}
