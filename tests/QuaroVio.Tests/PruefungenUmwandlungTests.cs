using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.ExportDatenbank;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenintegritaet.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SonstigeDaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Funktionen.ValidierungDmpExport;
using QuaroVio.Proxy;
using QuaroVio.Proxy.Funktionen;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Prüfungen, Terminumwandlung, Export und Anmeldeprotokoll der Datenkomponente über den Server (ServerDienste im
    /// eigenen Anwendungsbereich), gerufen über die Klassen, mit denen der Client sie ruft; eine Klinik mit zwei
    /// Patienten derselben DMP-Nummer und einem ambulanten Besuch von A. Die Tabellennamen der Datenklassen stehen wie
    /// im Wörterbuch des Clients.
    /// </summary>
    public class PruefungenUmwandlungTests : IDisposable
    {
        private static readonly Signatur Klinik = new Signatur("KLINIK1");
        private static readonly DateTime Besuch = new DateTime(2025, 3, 10), BesuchNeu = new DateTime(2025, 3, 17);

        private readonly Testserver _server = new Testserver();
        private readonly Stamm _patientA, _patientB;

        public PruefungenUmwandlungTests()
        {
            _server.verbinde(Klinik);

            Stamm._bezeichnungTabelle = "diabetik";
            Verlauf._bezeichnungTabelle = "verlauf";
            _patientA = speicherePatient("Muster", "Anna", "DMP-1");
            _patientB = speicherePatient("Beispiel", "Bernd", "DMP-1");
            speichereVerlauf(Besuch, AuflistungenVerlauf.artUntersuchung.ambulant, 82.5);
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        private static Stamm speicherePatient(string nachname, string vorname, string dmpNummer)
        {
            Stamm stamm = lese<StammListe, Stamm>("<stamm><dia_dat>2015-03-01</dia_dat><diab_typ>II</diab_typ><dmp_num>" + dmpNummer + "</dmp_num><geb_dat>1970-05-12</geb_dat>"
                                                  + "<geschl>W</geschl><landkurz>D</landkurz><name>" + nachname + "</name><pat_nr>" + Stamm.holeNeuePatientennummer() + "</pat_nr><vorname>"
                                                  + vorname + "</vorname></stamm>");
            stamm.signatur = Klinik;
            new DatenbehaelterDBF<StammListe, Stamm> { xmlDatenVertrag = "stamm", tabelle = Stamm._bezeichnungTabelle, vfpFunktion = "speicheredatensatz", patient = stamm.patnummer }
                .speichereDatensatz(new StammListe { stamm });
            return stamm;
        }

        private void speichereVerlauf(DateTime datum, AuflistungenVerlauf.artUntersuchung art, double gewicht)
        {
            Verlauf verlauf = Verlauf.erstelleNeuesVerlaufsobjektWeitereUntersuchungen(_patientA, datum, datum, art, Klinik);
            verlauf.gewicht = gewicht;
            Verlauf.speichereVerlauf(verlauf, null);
        }

        /// <summary>
        /// ein Datensatz, wie der Client ihn aus einer Antwort des Servers liest
        /// </summary>
        private static U lese<T, U>(string datensatz) where T : List<U>
        {
            return new DatenbehaelterDBF<T, U> { xmlErgebnis = "<VFPData>" + datensatz + "</VFPData>" }.ladeListeDirekt().Single();
        }

        /// <summary>
        /// Datenintegrität (VmDatenintegritaet): ein stationärer Aufenthalt ohne stationäre Tage wird mit Patient und Datum
        /// gemeldet, die Namen dazu kommen aus den Stammdaten; eine Untersuchung vor der Geburt meldet die Prüfung der
        /// Tabelle verlauf so, wie PruefungTabellenBasis sie ruft und DatenintegritaetDatensatzGeburtsdatum sie liest (die Liste der Tabellen
        /// holt PruefungTabellenBasis per Reflexion über alle Datenklassen, von denen unter Mono nicht jede lädt)
        /// </summary>
        [Fact]
        public void DatenintegritaetMeldetDieGeplantenFehler()
        {
            DateTime aufnahme = new DateTime(2025, 6, 2), vorGeburt = new DateTime(1969, 1, 10);
            speichereVerlauf(aufnahme, AuflistungenVerlauf.artUntersuchung.stationaer, 80);
            speichereVerlauf(vorGeburt, AuflistungenVerlauf.artUntersuchung.ambulant, 3);

            PruefungFehlendeStationaereTage pruefung = new PruefungFehlendeStationaereTage();
            pruefung.StartePruefung();
            pruefung.BereitePatientenlisteAuf();

            Assert.True(pruefung.IstErfolgreich, pruefung.ProtokollPruefung.HoleProtokollTrim());
            DatenintegritaetPatient patient = Assert.Single(pruefung.ListePatient);
            Assert.Equal(_patientA.patnummer, patient.Patientennummer);
            Assert.Equal(aufnahme, Assert.IsType<DatenintegritaetDatensatzFehlendeStationaereTage>(Assert.Single(patient.ListeDatensaetze)).Datum);

            // die Namen, die PruefungBasis.ErmittlePatienteninfo liest (ihr new Stamm verlangt das Land der laufenden WPF-Anwendung)
            XElement info = XDocument.Parse((string)AufrufProzedur.rufeProzedurAuf("datenintegritaet", "ermittlepatienteninfo", _patientA.patnummer + "," + _patientB.patnummer)).Root;
            Assert.Equal(new[] { "Muster", "Beispiel" }, info.Elements().Select(x => x.Element("name").Value));

            string xml = (string)AufrufProzedur.rufeProzedurAuf("datenintegritaet", "ermittleUntersuchungVorGeburt", Verlauf._bezeichnungTabelle);
            DatenintegritaetDatensatzGeburtsdatum fund = new DatenintegritaetDatensatzGeburtsdatum("verlauf", XDocument.Parse(xml).Root.Elements().Single());
            Assert.Equal((_patientA.patnummer, vorGeburt, new DateTime(1970, 5, 12)), (fund.Patientennummer, fund.Datum, fund.DatumVergleich));
        }

        /// <summary>
        /// Termin umwandeln (VmPatientSucheVerwaltungTermin): ambulant wird stationär, danach zieht das Datum um, samt
        /// der eigenen Maske in em\; beides steht in der Änderungshistorie, ein zweiter Umzug vom alten Datum findet nichts
        /// </summary>
        [Fact]
        public void TerminumwandlungAendertArtUndDatumDesBesuchs()
        {
            Testumgebung.speichere(@"em\fragebogen", _patientA.patnummer, Besuch, "<em><pat_nr>" + _patientA.patnummer + "</pat_nr><auf_dat>2025-03-10</auf_dat><wert>1</wert></em>");

            Assert.True(AufrufProzedur.RufeUmwandlungTerminArtAuf(_patientA.patnummer, Besuch, "A", "Muster", "Anna", "arzt", "1.0", "S"));
            Assert.Equal(AuflistungenVerlauf.artUntersuchung.stationaer, Assert.Single(Verlauf.ladeAlleTermine(_patientA.patnummer, string.Empty)).art);

            Assert.True(AufrufProzedur.RufeUmwandlungDatumAuf(_patientA.patnummer, Besuch, BesuchNeu, "arzt", "1.0"));
            Verlauf verlauf = Assert.Single(Verlauf.ladeAlleTermine(_patientA.patnummer, string.Empty));
            Assert.Equal((BesuchNeu, 82.5), (verlauf.untersuchungsdatum, verlauf.gewicht));
            Assert.False(AufrufProzedur.RufeUmwandlungDatumAuf(_patientA.patnummer, Besuch, BesuchNeu, "arzt", "1.0"));

            // die Änderungshistorie (Tabelle aenderng), gelesen mit dem Datenvertrag von AenderungsHistorie
            List<string> historie = new DatenbehaelterDBF<AenderungsHistorieListe, AenderungsHistorie> { vfpFunktion = "datenzugriff", xmlDatenVertrag = "aendhist", tabelle = "aenderng", patient = _patientA.patnummer }
                .ladeListe().Select(x => string.Join("|", x.datei, x.feldname, x.alterWert, x.untersuchungsdatumSrl, x.benutzername)).ToList();
            Assert.Contains("verlauf|art|A|2025-03-17|arzt", historie);
            Assert.Contains("fragebogen|auf_dat|10.03.2025|2025-03-17|arzt", historie);
        }

        /// <summary>
        /// zwei Besuche am selben Tag (ambulant und Labor): Laden, Speichern und Löschen mit der Terminart treffen nur den
        /// Besuch dieser Art; ein Löschen mit einer Bedingung, die nicht zu lesen ist, entfernt nichts
        /// </summary>
        [Fact]
        public void TerminartImDatenfilterTrenntDieBesucheEinesTages()
        {
            speichereVerlauf(Besuch, AuflistungenVerlauf.artUntersuchung.labor, 70);

#pragma warning disable CS0618
            Assert.Equal(82.5, Verlauf.ladeDatensatz(_patientA, Besuch, AuflistungenVerlauf.artUntersuchung.ambulant).gewicht);
            Assert.Equal(70, Verlauf.ladeDatensatz(_patientA, Besuch, AuflistungenVerlauf.artUntersuchung.labor).gewicht);
#pragma warning restore CS0618

            Verlauf.loescheDatensatz(_patientA.patnummer, Besuch, AuflistungenVerlauf.artUntersuchung.labor);
            BasisUntersuchungsdatenPatient.loescheDatensatz("verlauftab", Verlauf._bezeichnungTabelle, _patientA.patnummer, Besuch, "loeschedatensatz", "7");
            Verlauf uebrig = Assert.Single(Verlauf.ladeAlleTermine(_patientA.patnummer, string.Empty));
            Assert.Equal((AuflistungenVerlauf.artUntersuchung.ambulant, 82.5), (uebrig.art, uebrig.gewicht));
        }

        /// <summary>
        /// Export der eigenen Auswertungen (VmDatenExportEigeneAuswertungen, Server.ladeDatenbankdatei): das Zip hat die
        /// Tabelle im gewählten Format; anonym ohne die Namen der Patienten, nicht anonym mit ihnen
        /// </summary>
        [Fact]
        public void DatenexportLiefertDieTabelleImGewaehltenFormat()
        {
            string[] eintrag(string format, string tabelle, string art, out byte[] inhalt)
            {
                MemoryStream strom = ServerStatisch.funktionenClient.ladeDatenbankdatei(format, AuflistungenExport.artExport.exportEigeneAuswertungen.ToString(),
                                                                                      new ExportDatenbankPatientendaten { nameDatei = tabelle + ".dbf" }, art);
                using (ZipArchive zip = new ZipArchive(strom))
                using (MemoryStream kopie = new MemoryStream())
                {
                    zip.Entries[0].Open().CopyTo(kopie);
                    inhalt = kopie.ToArray();
                    return zip.Entries.Select(x => x.Name).ToArray();
                }
            }

            Assert.Equal(new[] { "diabetik.csv" }, eintrag("csv", "diabetik", "exportAnonym", out byte[] csv));
            Assert.DoesNotContain("Muster", Encoding.UTF8.GetString(csv));
            Assert.Equal(new[] { "diabetik.dbf" }, eintrag("dbf", "diabetik", "exportNichtAnonym", out byte[] dbf));
            Assert.Contains("Muster", Encoding.GetEncoding(1252).GetString(dbf));
        }

        /// <summary>
        /// Speichern der Stammdaten (ValidierungDmpNummer): die DMP-Nummer von A trägt auch B
        /// </summary>
        [Fact]
        public void DmpNummerNenntDenAnderenPatienten()
        {
            ValidierungDmpNummer validierung = new ValidierungDmpNummer();

            Assert.True(validierung.IstDmpNummerBeiAnderenPatientenVergeben(_patientA.patnummer, "DMP-1"));
            Assert.Equal(_patientB.patnummer.ToString(), validierung.patientenMitSelberDmpNummer);
            Assert.False(validierung.IstDmpNummerBeiAnderenPatientenVergeben(_patientA.patnummer, "DMP-2"));
        }

        /// <summary>
        /// Anmeldung (VmAnmeldung.ProtokolliereFehlanmeldung) mit eingeschalteter Sperre nach fünf Fehlversuchen: die fünfte
        /// falsche Anmeldung sperrt und antwortet true, jede steht im Protokoll
        /// </summary>
        [Fact]
        public void FuenfFalscheAnmeldungenSperrenDasKonto()
        {
            Testumgebung.speichere(@"system\diction", 0, null, "<vfpdiction><anz_sperre>5</anz_sperre><log_sperre>true</log_sperre></vfpdiction>");
            Testumgebung.speichere(@"system\login", 0, null, "<vfpanwender><anzfalsch>0</anzfalsch><benutzer>arzt</benutzer><gesperrt>false</gesperrt><id>1</id></vfpanwender>");

            // wie VmAnmeldung nach einer falschen Anmeldung (ProtokolliereFehlanmeldung); das Fenstermodell entsteht ohne Konstruktor
            object anmeldung = FormatterServices.GetUninitializedObject(typeof(VmAnmeldung));
            MethodInfo protokolliere = typeof(VmAnmeldung).GetMethod("ProtokolliereFehlanmeldung", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null);
            bool[] gesperrt = Enumerable.Range(0, 5).Select(x => (bool)protokolliere.Invoke(anmeldung, new object[] { "arzt" })).ToArray();

            Assert.Equal(new[] { false, false, false, false, true }, gesperrt);
            Anwender anwender = Assert.Single(new DatenbehaelterDBF<AnwenderListe, Anwender> { vfpFunktion = "datenzugriff", xmlDatenVertrag = "vfpanwender", tabelle = @"system\login" }.ladeListe());
            Assert.True(anwender.IstAnwenderGesperrt);
            Assert.Equal(5, new DatenbehaelterDBF<LoginFehlerListe, LoginFehler> { vfpFunktion = "datenzugriff", xmlDatenVertrag = LoginFehler.BEZEICHNUNGXMLALIAS, tabelle = @"system\loginerr" }
                                .ladeListe().Count(x => x.NameBenutzerDPV == "arzt" && x.PCName == Environment.MachineName));
        }
    }
}
