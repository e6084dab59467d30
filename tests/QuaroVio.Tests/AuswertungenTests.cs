using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verwandte;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element;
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

        public void Dispose()
        {
            client.beende();
            _server.Dispose();
        }
    }

    /// <summary>
    /// Frei wählbare Patientengruppe und die Ladeaufgaben, die keine Tabelle senden, über den Server mit den Klassen, die das Programm dafür nimmt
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
        /// Ladeaufgaben ohne Tabelle: ein Foto nach seiner Nummer (zwei Fotos eines Tages bleiben beide; gelöscht wird nur das eine), die
        /// Verwandten eines Patienten und die Patienten eines Verwandten mit den Namen aus den Stammdaten
        /// </summary>
        [Fact]
        public void LadungenOhneTabelleAntwortenAusDenAbgelegtenDatensaetzen()
        {
            string[] ergebnis = _client.ladeOhneTabelle();

            Assert.Equal("fuss_rechts.jpg|2|fuss_links.jpg", ergebnis[0]);
            Assert.Equal("Beispiel, Bernd (intern); Muster, Max (extern)", ergebnis[1]);
            Assert.Equal("1 Muster, Anna", ergebnis[2]);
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
            Testumgebung.speichere(@"system\diction", 0, null, "<vfpdiction><land>D</land><signatur xmlns:a=\"http://schemas.datacontract.org/2004/07/QuaroVio.Allgemein.BasisKlassen.Strukturen\">"
                                                + "<a:_signatur>DEMO</a:_signatur></signatur></vfpdiction>");

            // Stammdaten (Felder nach Namen wie der Datenvertrag Stamm) und Besuche
            Testumgebung.speichere("diabetik", 1, null, "<stamm><diab_typ>I</diab_typ><geschl>W</geschl><name>Muster</name><pat_nr>1</pat_nr><vorname>Anna</vorname></stamm>");
            Testumgebung.speichere("diabetik", 2, null, "<stamm><diab_typ>II</diab_typ><geschl>M</geschl><name>Beispiel</name><pat_nr>2</pat_nr><vorname>Bernd</vorname></stamm>");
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
            Testumgebung.speichere("verlauf", patient, datum, "<verlauf><pat_nr>" + patient + "</pat_nr><auf_dat>" + datum.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)
                                                 + "</auf_dat><hba1c>" + hba1c + "</hba1c></verlauf>");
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
            Testumgebung.speichere("verw_stamm", 0, null, "<verw_st><verw_nr>10</verw_nr><ver_name>Muster</ver_name><ver_vornam>Max</ver_vornam><geschl>M</geschl></verw_st>");
            VerwandtePatient geschwister = VerwandtePatient.setzeDPVPatientAlsVerwandten(2, true, "", "", Geschlecht.holeOption("M"));
            geschwister.beziehung = VerwandteBeziehung.holeOption("G");
            VerwandtePatient vater = VerwandtePatient.setzeDPVPatientAlsVerwandten(10, false, "", "", Geschlecht.holeOption("M"));
            vater.beziehung = VerwandteBeziehung.holeOption("E");
            VerwandtePatient.speichereListeVerwandte(1, new VerwandtePatientListe { geschwister, vater });
            ergebnis.Add(string.Join("; ", VerwandtePatient.ladeZugehoerigeVerwandten(anna.patnummer)
                                                           .Select(x => x.bezeichnungVerwandterName + (x.beziehungIntern ? " (intern)" : " (extern)"))));
            ergebnis.Add(string.Join("; ", VerwandtePatient.ladeZugehoerigeDPVPatienten(2).Select(x => x.patnummer + " " + x.nachnamePatient + ", " + x.vornamePatient)));

            return ergebnis.ToArray();
        }
    }
}
