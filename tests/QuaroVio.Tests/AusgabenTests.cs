/*
 * Integration tests that run the output features against a test server. A class fixture connects
 * to the server, sets the table names the data classes read and stores one patient's master record
 * plus two visits in verlauf, ualbumin and schulung. The tests then load letter blocks,
 * printed-letter lists, diabetes pass quarters and summary rows from that data and compare the
 * formatted values. xUnit shares the fixture across the test class, so everything stored,
 * including letters saved by one test, stays on the server for the other tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief;
using QuaroVio.Daten.AuswahlOptionen.Klassen.DiabetesPass;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.DiabetesPass;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Proxy;
using QuaroVio.Proxy.Funktionen;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Server im eigenen Anwendungsbereich, ein Patient mit zwei Besuchen (15.01.2024 ambulant, 06.05.2024
    /// stationär) in verlauf, ualbumin und schulung; der Client ist ServerStatisch wie im Programm. Die
    /// Tabellennamen der Datenklassen stehen wie im Wörterbuch des Clients.
    /// </summary>
    public class AusgabenServer : IDisposable
    {
        /// <summary>
        /// Patient number used as the key for every stored record and every load in the tests.
        /// </summary>
        public const int PATIENT = 4711;
        /// <summary>
        /// The January visit is stored with art A and the May visit with art S, which the tests
        /// expect back as ambulant and stationary.
        /// </summary>
        public static readonly DateTime BESUCH1 = new DateTime(2024, 1, 15);
        public static readonly DateTime BESUCH2 = new DateTime(2024, 5, 6);

        /// <summary>
        /// Server instance owned by the fixture and released in Dispose.
        /// </summary>
        private readonly Testserver _server = new Testserver();

        public AusgabenServer()
        {
            // The connection must exist before the static table names are set and before anything
            // is stored through ServerStatisch.
            _server.verbinde(new Signatur("KLINIK1"));

            // The data classes read these static table names, so they are assigned before any
            // record is saved or loaded.
            ArztbriefGedruckt._bezeichnungTabelle = "arztbrg";
            Verlauf._bezeichnungTabelle = "verlauf";
            Stamm._bezeichnungTabelle = "diabetik";

            // die Felder in der Reihenfolge des Datenvertrags (Stamm: nach Namen)
            speichere("diabetik", null, "<stamm><dia_dat>2015-03-01</dia_dat><diab_typ>II</diab_typ><geb_dat>1970-05-12</geb_dat><name>Muster</name><pat_nr>4711</pat_nr>"
                                        + "<vorname>Anna</vorname></stamm>");
            // Values of the first visit: 82.5 kg, 135/85, HbA1c 7.9, LDL 130; the tests expect
            // them in block 4 and 5, quarter 1 and the profile row.
            speichere("verlauf", BESUCH1, "<verlauf><pat_nr>4711</pat_nr><auf_dat>2024-01-15T00:00:00</auf_dat><art>A</art><gew>82.5</gew><rrsys>135</rrsys><rrdia>85</rrdia>"
                                          + "<hba1c>7.9</hba1c><chol_ldl>130</chol_ldl><kommentar>Erstvorstellung</kommentar></verlauf>");
            // The second visit adds fuse_unt = j, which the pass shows as the examined text in
            // quarter 2.
            speichere("verlauf", BESUCH2, "<verlauf><pat_nr>4711</pat_nr><auf_dat>2024-05-06T00:00:00</auf_dat><art>S</art><gew>80.1</gew><rrsys>128</rrsys><rrdia>80</rrdia>"
                                          + "<hba1c>7.1</hba1c><chol_ldl>110</chol_ldl><fuse_unt>j</fuse_unt><kommentar>Entlassung</kommentar></verlauf>");
            // ua_acr 0 here against 3.5 in the second record; the summary shows the zero as an
            // empty cell.
            speichere("ualbumin", BESUCH1, "<ualbumin><pat_nr>4711</pat_nr><auf_dat>2024-01-15T00:00:00</auf_dat><ua_konz>25</ua_konz><ua_acr>0</ua_acr></ualbumin>");
            speichere("ualbumin", BESUCH2, "<ualbumin><pat_nr>4711</pat_nr><auf_dat>2024-05-06T00:00:00</auf_dat><ua_konz>18</ua_konz><ua_acr>3.5</ua_acr></ualbumin>");
            // messg 110 against labor 100; the summary derives 110 - 100 = 10 from these, and 95 -
            // 100 = -5 for the second visit.
            speichere("schulung", BESUCH1, "<schulung><pat_nr>4711</pat_nr><auf_dat>2024-01-15T00:00:00</auf_dat><messg>110</messg><labor>100</labor></schulung>");
            speichere("schulung", BESUCH2, "<schulung><pat_nr>4711</pat_nr><auf_dat>2024-05-06T00:00:00</auf_dat><messg>95</messg><labor>100</labor></schulung>");
        }

        /// <summary>
        /// legt einen Datensatz über den Server ab (Aufgabentext von DatenbehaelterDBF, Schlüssel Patient und Datum)
        /// </summary>
        private static void speichere(string tabelle, DateTime? datum, string datensatz)
        {
            // The task text carries table, patient and date; the master record passes a null date,
            // since it is keyed only by patient.
            string aufgabe = new DatenbehaelterDBF<List<object>, object> { vfpFunktion = "speicheredaten", tabelle = tabelle, patient = PATIENT, termin = datum }.erstelleFoxProAufgabenText();
            // Task and record are both compressed before sending, and the record is wrapped in a
            // VFPData root element.
            ServerStatisch.funktionenClient.speichereDaten(Komprimierung.komprimiereZeichenkette(aufgabe), Komprimierung.komprimiereZeichenkette("<VFPData>" + datensatz + "</VFPData>"));
        }

        /// <summary>
        /// Releases the server after the last test of the class.
        /// </summary>
        public void Dispose()
        {
            _server.Dispose();
        }
    }

    /// <summary>
    /// Die Ausgaben (Arztbrief, Briefliste, Diabetes-Pass, Zusammenfassung) über den Server: die Datenkomponente
    /// füllt sie aus den gespeicherten Besuchen, so wie die Klassen von 016 sie lesen.
    /// </summary>
    public class AusgabenTests : IClassFixture<AusgabenServer>
    {
        /// <summary>
        /// Loaded afresh on each access; Single fails the test unless exactly one master record
        /// exists for the patient.
        /// </summary>
        private static Stamm patient => Stamm.ladeStammdaten(AusgabenServer.PATIENT).Single();

        /// <summary>
        /// die Blöcke des Briefs; die Diagnosen (1) wandelt Stamm.diabetesTypArztbrief, ein Stamm braucht die
        /// Anwendungseigenschaften des Clients und bleibt hier wie ein abgewählter Block ausgeschlossen
        /// </summary>
        private static ArztbriefBlockListe ladeBloecke(Termin termin)
        {
            ArztbriefBlockListe bloecke = ArztbriefBlock.ladeListe();
            // The exclusion is set before the data is loaded, so block 1 gets no data.
            bloecke.setzeAusschluss(ArztbriefBlock.holeOption(1));
            bloecke.ladeArztbriefDaten(patient, termin);
            return bloecke;
        }

        private static List<string> werteBlock(ArztbriefBlockListe bloecke, int schluessel)
        {
            // Single throws if the key is missing or occurs twice, which makes a wrong block set
            // fail loudly; the values keep the field order.
            return bloecke.Single(x => x.schluessel == schluessel).felder.Select(x => x.wert).ToList();
        }

        [Fact]
        public void ArztbriefBloeckeHaltenDieWerteDerBesuche()
        {
            // A single May appointment, so each block holds only the values of the second visit.
            ArztbriefBlockListe bloecke = ladeBloecke(new Termin(AusgabenServer.BESUCH2, AuflistungenVerlauf.artUntersuchung.stationaer));

            // Block 4: date, weight 80.1, an empty field and 128 / 80 built from rrsys and rrdia.
            Assert.Equal(new[] { "06.05.2024", "80.1", "", "128 / 80" }, werteBlock(bloecke, 4));
            Assert.Equal(new[] { "06.05.2024", "7.1", "110", "" }, werteBlock(bloecke, 5));
            // Block 2 shows birth date and diabetes onset from the master record in dd.MM.yyyy.
            Assert.Equal(new[] { "12.05.1970", "01.03.2015" }, werteBlock(bloecke, 2));
            Assert.Equal(new[] { "Entlassung" }, werteBlock(bloecke, 17));
            // Block 6 is loaded as the insulin therapy subtype, not as a plain block.
            Assert.Contains(bloecke, x => x is ArztbriefBlockInsulintherapie && x.schluessel == 6);

            // ein Zeitraum über beide Besuche: die Laborwerte je Untersuchungstag, nach Datum
            ArztbriefBlockListe zeitraum = ladeBloecke(new Termin(AusgabenServer.BESUCH1, AuflistungenVerlauf.artUntersuchung.ambulant) { datumTerminBis = AusgabenServer.BESUCH2 });
            // Over the range each visit adds its four fields (date, HbA1c, LDL, empty), January
            // before May.
            Assert.Equal(new[] { "15.01.2024", "7.9", "130", "", "06.05.2024", "7.1", "110", "" }, werteBlock(zeitraum, 5));
            Assert.Equal(new[] { "Erstvorstellung", "Entlassung" }, werteBlock(zeitraum, 17));
        }

        /// <summary>
        /// Die Felder eines Briefblocks, deren erstes ein Entlassdatum ist: es fällt weg, und die Liste wird ohne Fehler
        /// gebaut.
        /// </summary>
        [Fact]
        public void FeldlisteMitEntlassdatumAmAnfangWirdGebaut()
        {
            // The first field of the list is wbEntlassdatum; the later fields are kept as
            // instances to compare identity.
            FeldDefinition untersuchung = new FeldDefinition { woerterbuchLang = "wbUntersuchungsdatum", anzeigeBeschriftung = "Untersuchung", wert = "06.05.2024" };
            FeldDefinition gewicht = new FeldDefinition { woerterbuchLang = "wbGewicht", anzeigeBeschriftung = "Gewicht", wert = "80.1" };
            FeldDefinitionenListe felder = new FeldDefinitionenListe
            {
                new FeldDefinition { woerterbuchLang = "wbEntlassdatum", anzeigeBeschriftung = "Entlassung", wert = "10.05.2024" },
                untersuchung,
                gewicht
            };

            // The result drops the discharge date and keeps the remaining instances in their
            // original order.
            Assert.Equal(new[] { untersuchung, gewicht }, felder.bearbeiteFeldListe());
        }

        [Fact]
        public void GedruckteBriefeKommenHinzuUndStehenInDenListen()
        {
            // Local factory for a printed letter; only visit date, print time and target differ
            // between the two saves.
            ArztbriefGedruckt brief(DateTime besuch, DateTime druck, string ziel) => new ArztbriefGedruckt
            {
                patnummer = AusgabenServer.PATIENT, untersuchungsdatum = besuch, zeitpunktDruck = druck, ziel = ArztbriefArt.holeOption(ziel), briefId = 1, anzahl = 1
            };
            ArztbriefGedruckt.SpeichereDaten(new ArztbriefGedrucktListe { brief(AusgabenServer.BESUCH1, new DateTime(2024, 1, 16, 9, 0, 0), "int") });
            // Saved after the int letter, so wrd is the most recently used version checked below.
            ArztbriefGedruckt.SpeichereDaten(new ArztbriefGedrucktListe { brief(AusgabenServer.BESUCH2, new DateTime(2024, 5, 7, 9, 0, 0), "wrd") });

            ArztbriefGedrucktAnzeigeListe briefe = ArztbriefGedrucktAnzeige.ladeGedruckteBriefe(AusgabenServer.PATIENT);
            // The list comes newest visit first, so May precedes January.
            Assert.Equal(new[] { AusgabenServer.BESUCH2, AusgabenServer.BESUCH1 }, briefe.Select(x => x.untersuchungsdatum).ToArray());
            Assert.Equal(new[] { AuflistungenArztbrief.artUntersuchung.stationaer, AuflistungenArztbrief.artUntersuchung.ambulant }, briefe.Select(x => x.artUntersuchung).ToArray());

            Assert.Equal("wrd", ArztbriefGedruckt.ladeZuletztVerwendeteBriefVersion().speicherWert);
            // Only the one stored patient has a printed letter.
            Assert.Equal(new[] { "Muster" }, Stamm.ladeStammdatenMitBrief().Select(x => x.nachname).ToArray());
        }

        [Fact]
        public void DiabetesPassZeigtDieJahreUndDieWerteJeQuartal()
        {
            // A patient with visits only in 2024 yields 2024; an unknown patient number yields
            // just the separator.
            Assert.Equal("2024", AufrufProzedur.rufeProzedurAuf("diabetespass", "zeitraumpass", AusgabenServer.PATIENT));
            Assert.Equal("|", AufrufProzedur.rufeProzedurAuf("diabetespass", "zeitraumpass", 99));

            PassFelderListe felder = new PassFelderListe();
            felder.AddRange(ArtPassFelder.ladeListe(1).Select(x => x.passFeld));
            // Loads the pass values of 2024 for the fields of pass type 1, one list per quarter.
            List<PassWerteListe> quartale = PassWert.ladeDaten(AusgabenServer.PATIENT, 2024, felder);

            // All four quarters are returned, even though only quarters 1 and 2 hold visits.
            Assert.Equal(new[] { 1, 2, 3, 4 }, quartale.Select(x => x.First().quartal).ToArray());
            // Quartal 1 und 2: HbA1c, Gewicht und Blutdruck des Besuchs darin; das LDL des Jahres ist das neueste
            Assert.Equal(new[] { "7.9 %", "82.5 kg", "135/85 mmHg" }, quartale[0].Take(3).Select(x => x.wert.Replace("wbKilogrammKurz", "kg").Replace("wbMmHgKurz", "mmHg")).ToArray());
            Assert.Equal(new[] { "7.1 %", "80.1 kg", "128/80 mmHg" }, quartale[1].Take(3).Select(x => x.wert.Replace("wbKilogrammKurz", "kg").Replace("wbMmHgKurz", "mmHg")).ToArray());
            // The yearly LDL entry (order 4) shows 110 from the May visit in quarter 3 too, the
            // newest value of the year.
            Assert.StartsWith("110 mg/dl", quartale[2].Single(x => x.zeitraumArt == AuflistungenDiabetespass.artZeitraum.jahr && x.reihenfolge == 4).wert);
            // Quarter 4 has no visit, so every quarter-level value is empty.
            Assert.All(quartale[3].Where(x => x.zeitraumArt == AuflistungenDiabetespass.artZeitraum.quartal), x => Assert.Equal(string.Empty, x.wert));
            // die Fußuntersuchung (kriterium1 fuse_unt = 'j') zeigt den Vorgabetext
            Assert.StartsWith("wbUntersucht", quartale[0].Single(x => x.reihenfolge == 8).wert);
        }

        [Fact]
        public void ZusammenfassungGibtJeDatensatzEineZeileNachDatum()
        {
            // Complete output mode, used for headings and rows in all summary loads below.
            struktZusammenfassung art = new struktZusammenfassung { artAusgabe = AuflistungenZusammenfassung.zusammenfassungArtAusgabe.komplett };
            List<string> zeile(ZusammenfassungElementListe elemente) => elemente.Select(x => x.wert).ToList();

            // Urine albumin rows come with their own headings, one row per stored visit.
            ZusammenfassungElementListeListe albumin = ZusammenfassungElement.ladeDatenZusammenfassungWeitere(patient, AuflistungenZusammenfassung.zusammenfassungWeitere.urinalbumin,
                ZusammenfassungUeberschrift.ladeUberschriftenWeitere(AuflistungenZusammenfassung.zusammenfassungWeitere.urinalbumin), art);
            Assert.Equal(2, albumin.Count);
            // Skip(1) drops the date column; the zero ACR of the first visit appears as an empty
            // string.
            Assert.Equal(new[] { "25", "" }, zeile(albumin[0]).Skip(1));
            // Commas are replaced so the decimal check works under any current culture.
            Assert.Equal(new[] { "18", "3.5" }, zeile(albumin[1]).Skip(1).Select(x => x.Replace(',', '.')));

            ZusammenfassungElementListeListe messgeraet = ZusammenfassungElement.ladeDatenZusammenfassungWeitere(patient, AuflistungenZusammenfassung.zusammenfassungWeitere.messgeraetpruefung,
                ZusammenfassungUeberschrift.ladeUberschriftenWeitere(AuflistungenZusammenfassung.zusammenfassungWeitere.messgeraetpruefung), art);
            // Columns are measured value, lab value and their difference: 110 - 100 = 10.
            Assert.Equal(new[] { "110", "100", "10" }, zeile(messgeraet[0]).Skip(1));
            Assert.Equal(new[] { "95", "100", "-5" }, zeile(messgeraet[1]).Skip(1));
            // The first column is the visit date in the internal form that Umrechner produces from
            // the culture date.
            Assert.Equal(Umrechner.umwandlungKulturDatumIntern("06.05.2024"), zeile(messgeraet[1])[0]);

            // die Spalten eines Profils sind FoxPro-Ausdrücke über den Verlauf (Alias zusverl); je Feld ein Trenner davor
            ZusammenfassungFeldVFPListe felder = new ZusammenfassungFeldVFPListe
            {
                new ZusammenfassungFeldXML { ausdruck = "zusverl->hba1c", format = "99.9", bezeichnungKurz = "HbA1c" },
                new ZusammenfassungFeldXML { ausdruck = "ALLTRIM(STR(zusverl->rrsys))+'/'+ALLTRIM(STR(zusverl->rrdia))", format = "999/999", bezeichnungKurz = "RR" }
            };
            // Headings and rows are built from the same field list, so columns line up with the
            // two expressions.
            ZusammenfassungElementListeListe profil = ZusammenfassungElement.ladeDatenZusammenfassungProfil(patient, ZusammenfassungUeberschrift.ladeUeberschriften(art, felder), art, felder);
            // Empty separator cells are filtered out, leaving HbA1c and blood pressure; the RR
            // value is expected spaced as 135 / 85.
            Assert.Equal(new[] { "7.9", "135 / 85" }, zeile(profil[0]).Where(x => !string.IsNullOrEmpty(x)).Select(x => x.Replace(',', '.')));
            Assert.Equal(new[] { "7.1", "128 / 80" }, zeile(profil[1]).Where(x => !string.IsNullOrEmpty(x)).Select(x => x.Replace(',', '.')));
        }
    }
}
