using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Mediator.ImportAbgleich;
using QuaroVio.Proxy;
using QuaroVio.Proxy.Funktionen;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Patiententransfer, Zusammenführen von Patienten und Ärzten über den Server (ServerDienste im eigenen
    /// Anwendungsbereich), gerufen über die Datenklassen (016), AufrufProzedur (029) und den Abgleich (028), wie der
    /// Client sie ruft; eine Klinik mit zwei Patienten, einem Arzt und einem Kostenträger.
    /// </summary>
    public class TransferZusammenfuehrenTests : IDisposable
    {
        private static readonly Signatur Klinik = new Signatur("KLINIK1");
        private static readonly DateTime BesuchA = new DateTime(2025, 3, 10), BesuchB = new DateTime(2025, 6, 2);

        private readonly Testserver _server = new Testserver();
        private readonly Stamm _patientA, _patientB;
        private readonly Kostentraeger _kasse;
        private readonly EmpfaengerArzt _arzt;

        public TransferZusammenfuehrenTests()
        {
            _server.verbinde(Klinik);

            _kasse = new Kostentraeger { kostentraegerId = Kostentraeger.holeNeueKostentraegerID(), kostentraegerName = "Kasse Nord", kostentraegerOrt = "Kiel" };
            Kostentraeger.speichereKostentraeger(_kasse);
            _arzt = speichereArzt(EmpfaengerArzt.holeNeueArztID(), "Hausarzt");
            _patientA = speicherePatient("Muster", "Anna", BesuchA, 82.5);
            _patientB = speicherePatient("Beispiel", "Bernd", BesuchB, 71);
            EmpfaengerPatient.speichereEmpfaengerZuordnung(new EmpfaengerPatientListe
            {
                new EmpfaengerPatient { patnummer = _patientA.patnummer, arztID = _arzt.arztID },
                new EmpfaengerPatient { patnummer = _patientB.patnummer, arztID = _arzt.arztID }
            });
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        private Stamm speicherePatient(string nachname, string vorname, DateTime besuch, double gewicht)
        {
            Stamm stamm = lese<StammListe, Stamm>("<stamm><geb_dat>1970-05-12</geb_dat><k_id>" + _kasse.kostentraegerId + "</k_id><kstatus2></kstatus2><landkurz>D</landkurz><name>" + nachname
                                                  + "</name><pat_nr>" + Stamm.holeNeuePatientennummer() + "</pat_nr><vorname>" + vorname + "</vorname></stamm>");
            speichereStamm(stamm);
            Verlauf verlauf = Verlauf.erstelleNeuesVerlaufsobjektWeitereUntersuchungen(stamm, besuch, besuch, AuflistungenVerlauf.artUntersuchung.ambulant, Klinik);
            verlauf.gewicht = gewicht;
            Verlauf.speichereVerlauf(verlauf, null);
            return stamm;
        }

        /// <summary>
        /// speichert den Stammdatensatz wie Stamm.speicherePatient, ohne dessen Prüfsummen (sie verlangen das Land der
        /// laufenden WPF-Anwendung)
        /// </summary>
        private static void speichereStamm(Stamm stamm)
        {
            stamm.signatur = Klinik;
            new DatenbehaelterDBF<StammListe, Stamm> { xmlDatenVertrag = "stamm", tabelle = Stamm._bezeichnungTabelle, vfpFunktion = "speicheredatensatz", patient = stamm.patnummer }
                .speichereDatensatz(new StammListe { stamm });
        }

        private static EmpfaengerArzt speichereArzt(int id, string nachname)
        {
            EmpfaengerArzt arzt = lese<EmpfaengerArztListe, EmpfaengerArzt>("<arztbriefempfaenger><a_id>" + id + "</a_id><a_nname>" + nachname + "</a_nname><a_ort>Kiel</a_ort></arztbriefempfaenger>");
            EmpfaengerArzt.speichereEmpfaenger(arzt);
            return arzt;
        }

        /// <summary>
        /// ein Datensatz, wie der Client ihn aus einer Antwort des Servers liest (die Konstruktoren von Stamm und
        /// EmpfaengerArzt verlangen das Land der laufenden WPF-Anwendung)
        /// </summary>
        private static U lese<T, U>(string datensatz) where T : List<U>
        {
            return new DatenbehaelterDBF<T, U> { xmlErgebnis = "<VFPData>" + datensatz + "</VFPData>" }.ladeListeDirekt().Single();
        }

        /// <summary>
        /// Export (VmPatientenTransferExport) und Import eines Patienten, den die Datenbank nicht zuordnet: die Datei
        /// enthält A mit Besuch, Arzt und Kostenträger, nicht B; der Import (VmDatenimport, ImportAbgleichPatiententransfer)
        /// liest sie und bringt A's Besuch unter einer neuen Nummer zurück.
        /// </summary>
        [Fact]
        public void PatiententransferBringtDenPatientenUnterNeuerNummerZurueck()
        {
            MemoryStream export = ServerStatisch.funktionenClient.erstellePatiententransfer(
                new PatientListe { new Patient { stamm = _patientA } }.erstelleListePatientennummern(),
                AuflistungenPatiententransfer.artVerarbeitungInterneNotizen.notizenNichtExportieren);

            // der Import (AufrufPatiententransferImport) legt die Datei über den Server in patiententransfer\<Ordner> der Klinik ab
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dpvaktualisierung.exe"), Path.Combine(_server.ordnerDaten, "Datenbank", "dpvaktualisierung.exe"));
            string pfad = ServerStatisch.funktionenClient.speicherePatiententransfer(export, Klinik) + @"\";
            // VmDatenimport zeigt die Patienten nur, wenn die Stammtabelle mit ihrer Memodatei da ist
            Assert.True(ServerStatisch.funktionenClient.dateiVorhanden(Path.Combine(@"Datenbank\Daten", Klinik.ToString(), pfad, Stamm._bezeichnungTabelle + ".fpt")));

            AufrufProzedur.rufeProzedurAuf("import_routinen", "import_vorbereitung", _patientA.patnummer.ToString(), pfad);
            Assert.Equal(_arzt.arztID, Assert.Single(EmpfaengerArztListe.ladeListeArztbriefempfaengerAbgleich(pfad)).arztID);
            // ein Kostenträger, den die Datenbank nicht kennt, bekommt in der Datei eine neue Nummer (ImportAbgleichPatientGesamtBasis)
            int neueKasse = Kostentraeger.holeNeueKostentraegerID();
            AufrufProzedur.rufeProzedurAuf("import_routinen", "import_anpassungkostentraeger", _kasse.kostentraegerId, neueKasse, true, pfad);
            Assert.Equal(neueKasse, Assert.Single(Kostentraeger.ladeListeKostentraeger(pfad)).kostentraegerId);
            Stamm stamm = Assert.Single(Stamm.ladeStammdatenImport(pfad));
            Assert.Equal(neueKasse, stamm.kostentraegerSrl);
            // neuer Patient: die Nummer der Datei geht in neuePatientennummer, patnummer wird neu vergeben
            stamm.neuePatientennummer = stamm.patnummer;
            stamm.patnummer = Stamm.holeNeuePatientennummer();
            speichereStamm(stamm);
            foreach (Verlauf verlauf in DatenbehaelterUntersuchungsdaten.untersuchungsdatenLaden<VerlaufListe, Verlauf>(stamm, pfad).Cast<Verlauf>())
            {
                verlauf.patnummer = stamm.patnummer;
                Verlauf.speichereVerlauf(verlauf, null);
            }
            AufrufProzedur.rufeProzedurAuf("import_routinen", "loescheImportdateien", pfad, false);

            Assert.NotEqual(_patientA.patnummer, stamm.patnummer);
            Assert.Equal("Muster", Stamm.ladePatient(stamm.patnummer).nachname);
            Verlauf zurueck = Assert.Single(Verlauf.ladeAlleTermine(stamm.patnummer, string.Empty));
            Assert.Equal(BesuchA, zurueck.untersuchungsdatum);
            Assert.Equal(82.5, zurueck.gewicht);
        }

        /// <summary>
        /// Zusammenführen von Ärzten (ImportAbgleichZusammenfuehrenArztbriefempfaenger): der zweite Arzt geht im ersten
        /// auf; danach verweist keine Zuordnung mehr auf ihn, und er ist gelöscht.
        /// </summary>
        [Fact]
        public void ArztZusammenfuehrenLaesstKeinenVerweisAufDenEntferntenArzt()
        {
            EmpfaengerArzt zweiter = speichereArzt(EmpfaengerArzt.holeNeueArztID(), "Hausarzt");
            EmpfaengerPatient.speichereEmpfaengerZuordnung(new EmpfaengerPatientListe
            {
                new EmpfaengerPatient { patnummer = _patientA.patnummer, arztID = _arzt.arztID },
                new EmpfaengerPatient { patnummer = _patientB.patnummer, arztID = zweiter.arztID }
            });

            // der Abgleich liest die Importeinstellungen, die die Installation der neuen Klinik angelegt hat
            new ImportAbgleichZusammenfuehrenArztbriefempfaenger().aerzteZusammenspielen(_arzt, zweiter);

            Assert.Equal(new[] { _arzt.arztID }, EmpfaengerArztListe.ladeListeArztbriefempfaenger().Select(x => x.arztID));
            Assert.Equal(_arzt.arztID, Assert.Single(EmpfaengerPatient.ladeEmpfaengerZuordnung(_patientB.patnummer, string.Empty)).arztID);
        }
    }
}
