using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Xml.Linq;
using NPOI.XSSF.UserModel;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.DdgAnerkennung;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verwandte;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.DDG;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Statistik;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Proxy;
using QuaroVio.Proxy.Funktionen;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Server mit allen Diensten auf freien Ports in einem eigenen Anwendungsbereich, der Client in einem weiteren
    /// (Anwendung mit Wörterbuch und den Eigenschaften des Starts, Demo-Signatur); zwei Patienten mit Besuchen.
    /// </summary>
    public class AuswertungenServer : IDisposable
    {
        private readonly Testserver _server = new Testserver();

        public readonly AuswertungenClient client;

        public AuswertungenServer()
        {
            client = Testumgebung.erstelleClient<AuswertungenClient>();
            client.starte(_server.adresse);
        }

        public static string ordnerRepository([CallerFilePath] string pfadTest = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(pfadTest), "..", ".."));
        }

        public void Dispose()
        {
            client.beende();
            _server.Dispose();
        }
    }

    /// <summary>
    /// Frei wählbare Patientengruppe, interne Statistik, Excel-Export der DDG-Anerkennung und die Ladeaufgaben, die
    /// keine Tabelle senden, über den Server mit den Klassen, die das Programm dafür nimmt
    /// </summary>
    public class AuswertungenTests : IClassFixture<AuswertungenServer>
    {
        private readonly AuswertungenClient _client;

        public AuswertungenTests(AuswertungenServer server)
        {
            _client = server.client;
        }

        /// <summary>
        /// wie VmPatientengruppeFreiWaehlbar.suchePatienten: Zeitraum 2024, Geschlecht weiblich (Seite 0), dann dazu
        /// HbA1c größer als 7,5 (Seite 1); die Zeilen sind die Besuche im Zeitraum, die Patienten lädt ladePatientengruppe
        /// </summary>
        [Fact]
        public void PatientengruppeFindetDieBesucheNachDenGewaehltenElementen()
        {
            string[] ergebnis = _client.suchePatientengruppe();
            string datum(int jahr, int monat, int tag) => new DateTime(jahr, monat, tag).ToShortDateString();

            Assert.Equal(new[] { "Stammdaten: Zeitraum, Geschlecht, Diabetestyp", "Verlaufsdaten: HbA1c" }, ergebnis.Take(2));
            Assert.Equal("1|Anna|Muster|" + datum(2024, 1, 15) + "|weiblich; 1|Anna|Muster|" + datum(2024, 5, 6) + "|weiblich", ergebnis[2]);
            Assert.Equal("1 Muster, Anna", ergebnis[3]);
            Assert.Equal("1|Anna|Muster|" + datum(2024, 1, 15) + "|weiblich|7.9", ergebnis[4]);
        }

        /// <summary>
        /// wie VmStatistik (StatistikKategorie.ladeListe): je Kategorie die Parameter und die Ergebnistabelle, die die
        /// Datenkomponente für sie abgelegt hat (eine Zeile je Diabetestyp); eine Kategorie ohne Ergebnis bleibt leer
        /// </summary>
        [Fact]
        public void StatistikLaedtDieErgebnistabelleJeKategorie()
        {
            string[] ergebnis = _client.ladeStatistik();

            Assert.Equal("Patientenzahlen: Diabetestyp|Anzahl Patienten|Anzahl Untersuchungen|Alter; Typ 1|12|30|41.5; Typ 2|7|9|63", ergebnis[0]);
            Assert.Equal("HbA1c: Diabetestyp|Anzahl Patienten|HbA1c|HbA1c|HbA1c; wbKleiner7Komma5Prozent|wbGroesserGleich7Komma5KleinerGleich9Prozent|wbGroesser9Prozent; 0 Zeilen", ergebnis[1]);
        }

        /// <summary>
        /// wie VmAnerkennungDdg.aufrufExcelExport: je Anerkennung eine Zeile mit Vorlage, Blatt, Startzelle und
        /// Dateiname; die Vorlage des Clients hat das Blatt mit der Überschrift, die Antwort des Servers ist VFPData
        /// </summary>
        [Fact]
        public void DDGExcelExportFindetJeAnerkennungDieVorlage()
        {
            string[] ergebnis = _client.exportiereDDG(Path.Combine(AuswertungenServer.ordnerRepository(), "035_QuaroVioClientAnsichten"));

            Assert.Equal(new[] { "DDG_Basisanerkennung", "DDG_Diabetologikum", "DDG_Fuss", "DDG_Statistik" }, ergebnis.Take(4));
            Assert.Equal("VFPData|0:1|DDG-Anerkennung", ergebnis[4]);
            Assert.Matches(@"^DDG_Diabetologikum_.+\.xlsx$", ergebnis[5]);
        }

        /// <summary>
        /// Ladeaufgaben ohne Tabelle: ein Foto nach seiner Nummer (zwei Fotos eines Tages bleiben beide; gelöscht wird nur das eine), die
        /// Verwandten eines Patienten und die Patienten eines Verwandten mit den Namen aus den Stammdaten, die
        /// Importwerte eines Besuchs im Importordner und die Patienten mit fehlenden Daten der DDG-Anerkennung
        /// </summary>
        [Fact]
        public void LadungenOhneTabelleAntwortenAusDenAbgelegtenDatensaetzen()
        {
            string[] ergebnis = _client.ladeOhneTabelle();

            Assert.Equal("fuss_rechts.jpg|2|fuss_links.jpg", ergebnis[0]);
            Assert.Equal("Beispiel, Bernd (intern); Muster, Max (extern)", ergebnis[1]);
            Assert.Equal("1 Muster, Anna", ergebnis[2]);
            Assert.Equal("HbA1c=7.9", ergebnis[3]);
            Assert.Equal("Muster, Anna: E3F1", ergebnis[4]);
        }
    }

    /// <summary>
    /// Client ohne Oberfläche im eigenen Anwendungsbereich: Anwendung mit Wörterbuch und den Eigenschaften des Starts,
    /// Verbindung wie ServerStatisch.starteServer; legt die Datensätze über den Server ab und ruft die Datenklassen auf
    /// </summary>
    public class AuswertungenClient : MarshalByRefObject
    {
        public void starte(string adresse)
        {
            Application anwendung = Testumgebung.starteAnwendung();
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung] = Signatur.ErstelleDemoSignatur();
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.istSWEETZentrum] = false;
            Testumgebung.verbinde(adresse, Signatur.ErstelleDemoSignatur());
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung] = Land.holeOption(Land.SPEICHERWERTDEUTSCHLAND);
            // die Einrichtung der Demo liegt in Deutschland (Diction: Felder nach Namen)
            speichere(@"system\diction", 0, null, "<vfpdiction><land>D</land><signatur xmlns:a=\"http://schemas.datacontract.org/2004/07/QuaroVio.Allgemein.BasisKlassen.Strukturen\">"
                                                + "<a:_signatur>DEMO</a:_signatur></signatur></vfpdiction>");

            // Stammdaten (Felder nach Namen wie der Datenvertrag Stamm) und Besuche
            speichere("diabetik", 1, null, "<stamm><diab_typ>I</diab_typ><geschl>W</geschl><name>Muster</name><pat_nr>1</pat_nr><vorname>Anna</vorname></stamm>");
            speichere("diabetik", 2, null, "<stamm><diab_typ>II</diab_typ><geschl>M</geschl><name>Beispiel</name><pat_nr>2</pat_nr><vorname>Bernd</vorname></stamm>");
            speichereBesuch(1, new DateTime(2023, 6, 1), "8.8");
            speichereBesuch(1, new DateTime(2024, 1, 15), "7.9");
            speichereBesuch(1, new DateTime(2024, 5, 6), "7.1");
            speichereBesuch(2, new DateTime(2024, 2, 1), "8.4");
        }

        public void beende()
        {
            Testumgebung.trenne();
        }

        private static void speichereBesuch(int patient, DateTime datum, string hba1c)
        {
            speichere("verlauf", patient, datum, "<verlauf><pat_nr>" + patient + "</pat_nr><auf_dat>" + datum.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)
                                                 + "</auf_dat><hba1c>" + hba1c + "</hba1c></verlauf>");
        }

        /// <summary>
        /// legt Datensätze über den Server ab (Aufgabentext von DatenbehaelterDBF; ohne Schlüssel ersetzen sie die Tabelle)
        /// </summary>
        private static void speichere(string tabelle, int patient, DateTime? datum, string datensaetze, string verzeichnis = null)
        {
            string aufgabe = new DatenbehaelterDBF<List<object>, object> { vfpFunktion = "speicheredaten", tabelle = tabelle, patient = patient, termin = datum, verzeichnis = verzeichnis }.erstelleFoxProAufgabenText();
            ServerStatisch.funktionenClient.speichereDaten(Komprimierung.komprimiereZeichenkette(aufgabe), Komprimierung.komprimiereZeichenkette("<VFPData>" + datensaetze + "</VFPData>"));
        }

        private static string zeile(PatientengruppeDatensatz datensatz)
        {
            return string.Join("|", datensatz.GetDynamicMemberNames().Select(x => datensatz[x]));
        }

        public string[] suchePatientengruppe()
        {
            PatientengruppeSeitenListe seiten = PatientengruppeSeite.ladeListe();
            List<string> ergebnis = seiten.Select(x => x.bezeichnungLang + ": " + string.Join(", ", x.elementListe.Select(y => y.bezeichnungLang))).ToList();

            // wie suchePatienten nach der Wahl des Zeitraums
            DateTime von = new DateTime(2024, 1, 1), bis = new DateTime(2024, 12, 31);
            seiten.VmPatientengruppeFreiWaehlbar_ZeitraumGeaendert(this, new PatientengruppeZeitraumGeaendertEventArgs(von, bis, 0, AuflistungenPatientengruppeFreiWaehlbar.artAuswahlZeitraum.zeitraum, false));
            seiten.datumVon = von;
            seiten.datumBis = bis;
            PatientengruppeElementBasis geschlecht = seiten[0].elementListe.Single(x => x.abfrageFeld == "diab.geschl");
            geschlecht.gewaehlteAuswahlOption = geschlecht.listeAuswahlOption.ladeAuswahlOptionSpeicherwert("W");
            geschlecht.elementAktiviert = true;

            PatientengruppeDatensatzListe datensaetze = PatientengruppeDatensatz.sucheDatensaetze(seiten.aktivierteElemente());
            ergebnis.Add(string.Join("; ", datensaetze.Select(zeile)));
            ergebnis.Add(string.Join("; ", Stamm.ladePatientengruppe(datensaetze.listePatienten()).Select(x => x.patnummer + " " + x.nachname + ", " + x.vorname)));

            PatientengruppeElementBasis hba1c = seiten[1].elementListe.Single(x => x.abfrageFeld == "verl.hba1c");
            hba1c.gewaehlteOption = hba1c.listeOptionen.Single(x => x.speicherWert == ">");
            hba1c.kriteriumSucheText = 7.5.ToString(CultureInfo.CurrentCulture);
            hba1c.elementAktiviert = true;
            ergebnis.Add(string.Join("; ", PatientengruppeDatensatz.sucheDatensaetze(seiten.aktivierteElemente()).Select(zeile)));
            return ergebnis.ToArray();
        }

        public string[] ladeStatistik()
        {
            speichere(@"statist\patientenzahlen", 0, null,
                      "<statdaten><diab_typ>Typ 1</diab_typ><patienten>12</patienten><untersuchungen>30</untersuchungen><alter>41.5</alter></statdaten>"
                      + "<statdaten><diab_typ>Typ 2</diab_typ><patienten>7</patienten><untersuchungen>9</untersuchungen><alter>63</alter></statdaten>");

            // die Kategorien wie StatistikKategorie.ladeListe(true); ihre Liste liest DataContractSerializer unter Mono nicht
            // (StatistikKategorie nennt den WPF-Reiter TabItemStatistik), daher stehen sie hier aus derselben Ressource
            XDocument datei = XDocument.Load(System.Reflection.Assembly.Load("QuaroVio.Allgemein").GetManifestResourceStream("QuaroVio.Allgemein.Ressourcen.SystemXML.Statistik.StatistikKategorien.xml"));
            return datei.Root.Elements().Select(eintrag =>
            {
                StatistikKategorie kategorie = new StatistikKategorie
                {
                    schluessel = (int)eintrag.Element("schluessel"),
                    bezeichnungLang = SprachDateien.ladeZeichenKetten((string)eintrag.Element("woerterbuchlang")),
                    statistikTabelle = (string)eintrag.Element("statistiktabelle")
                };
                kategorie.listeParameter = StatistikParameter.ladeListe(kategorie);
                kategorie.kategorieErgebnisse = StatistikErgebnis.ladeErgebnisse(kategorie.listeParameter);
                DataTable tabelle = (DataTable)kategorie.kategorieErgebnisse;
                List<string> teile = new List<string> { string.Join("|", kategorie.listeParameter.Select(x => x.bezeichnungLang)) };
                if (tabelle.Rows.Count == 0)
                {
                    teile.Add(string.Join("|", kategorie.listeParameter.Where(x => x.gruppe != null).Select(x => x.woerterbuchLang)));
                    teile.Add("0 Zeilen");
                }
                teile.AddRange(tabelle.Rows.Cast<DataRow>().Select(x => string.Join("|", x.ItemArray.Select(y => Convert.ToString(y, CultureInfo.InvariantCulture)))));
                return kategorie.bezeichnungLang + ": " + string.Join("; ", teile);
            }).ToArray();
        }

        public string[] exportiereDDG(string ordnerClient)
        {
            List<string> ergebnis = new List<string>();
            foreach (int[] art in new[] { new[] { 1, 2 }, new[] { 1, 5 }, new[] { 2, 0 }, new[] { 3, 0 } })
            {
                ergebnis.Add(ExportExcelDDG.ladeListe(art[0], art[1], "Klinik Süd").Single().praefixDateiname);
            }

            // was ExcelExportDDGXLSX (003) von der Vorlage braucht: das Blatt der Zeile und dessen Zeile 0, ab der Startzelle
            // das Ergebnis des Servers; 003 selbst lädt hier nicht (es nennt WPF-Typen, die Mono nicht hat)
            ExportExcelDDG zeile = ExportExcelDDG.ladeListe(1, 5, "Klinik Süd").Single();
            string datenExport = DdgAnerkennung.ddgAnerkennungLadeErgebnisXml(zeile.artAnerkennungFoxPro, zeile.artAnerkennungBasisDiabetologikumFoxPro, DateTime.Today);
            using (FileStream datei = File.OpenRead(Path.Combine(ordnerClient, zeile.pfadExcel.Replace('\\', Path.DirectorySeparatorChar))))
            {
                ergebnis.Add(XDocument.Parse(datenExport).Root.Name + "|" + zeile.positionStart + "|"
                             + new XSSFWorkbook(datei).GetSheet(zeile.nameDatenblatt).GetRow(0).GetCell(0).StringCellValue);
            }
            ergebnis.Add(zeile.dateiName);
            return ergebnis.ToArray();
        }

        public string[] ladeOhneTabelle()
        {
            List<string> ergebnis = new List<string>();
            DateTime besuch = new DateTime(2024, 1, 15);
            Stamm anna = Stamm.ladeStammdaten(1).Single();

            // zwei Fotos an einem Tag, jedes unter seiner Nummer gespeichert
            foreach (string name in new[] { "fuss_links.jpg", "fuss_rechts.jpg" })
            {
                Fotodokumentation.speichereDatensatz(new Fotodokumentation { patnummer = 1, untersuchungsdatum = besuch, IDFoto = Fotodokumentation.HoleNeueFotoID(), FotoName = name });
            }
            int idRechts = Fotodokumentation.LadeListeFotodokumentation(1, besuch).Single(x => x.FotoName == "fuss_rechts.jpg").IDFoto;
            ergebnis.Add(Fotodokumentation.ladeDatensatz(idRechts).FotoName + "|" + Fotodokumentation.LadeListeFotodokumentation(1, besuch).Count);
            Fotodokumentation.ladeDatensatz(idRechts).loescheFotodokumentation();
            ergebnis[0] += "|" + string.Join(",", Fotodokumentation.LadeListeFotodokumentation(1, besuch).Select(x => x.FotoName));

            // ein interner (Patient 2) und ein externer Verwandter (verw_stamm 10) der Patientin 1
            speichere("verw_stamm", 0, null, "<verw_st><verw_nr>10</verw_nr><ver_name>Muster</ver_name><ver_vornam>Max</ver_vornam><geschl>M</geschl></verw_st>");
            VerwandtePatient geschwister = VerwandtePatient.setzeDPVPatientAlsVerwandten(2, true, "", "", Geschlecht.holeOption("M"));
            geschwister.beziehung = VerwandteBeziehung.holeOption("G");
            VerwandtePatient vater = VerwandtePatient.setzeDPVPatientAlsVerwandten(10, false, "", "", Geschlecht.holeOption("M"));
            vater.beziehung = VerwandteBeziehung.holeOption("E");
            VerwandtePatient.speichereListeVerwandte(1, new VerwandtePatientListe { geschwister, vater });
            ergebnis.Add(string.Join("; ", VerwandtePatient.ladeZugehoerigeVerwandten(anna.patnummer)
                                                           .Select(x => x.bezeichnungVerwandterName + (x.beziehungIntern ? " (intern)" : " (extern)"))));
            ergebnis.Add(string.Join("; ", VerwandtePatient.ladeZugehoerigeDPVPatienten(2).Select(x => x.patnummer + " " + x.nachnamePatient + ", " + x.vornamePatient)));

            // Importwerte eines Besuchs im Importordner, fehlende Daten der letzten DDG-Anerkennung
            speichere("impwert", 1, besuch, "<impwert><beschr>HbA1c</beschr><wert>7.9</wert><pat_nr>1</pat_nr><auf_dat>2024-01-15T00:00:00</auf_dat></impwert>", "import");
            ergebnis.Add(string.Join("; ", ImportWert.ladeImportWerte(1, besuch, "import").Select(x => x.beschriftung + "=" + x.wert)));
            speichere("ddgfehlend", 0, null, "<ddgfehlend><auf_dat>2024-01-15T00:00:00</auf_dat><diab_typ>1</diab_typ><fehlt>E3F1</fehlt><geb_dat>1970-05-12T00:00:00</geb_dat>"
                                                + "<name>Muster</name><unt_art>DMP</unt_art><vorname>Anna</vorname></ddgfehlend>");
            ergebnis.Add(string.Join("; ", DDGFehlendeDaten.ladeDaten().Select(x => x.stamm.nachname + ", " + x.stamm.vorname + ": " + x.unvollstaendigeDatenDDGAnerkennung.fehlt)));
            return ergebnis.ToArray();
        }
    }
}
