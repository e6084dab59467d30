using System;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Allgemein;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Funktionen.PruefungBlutdruck;
using QuaroVio.Proxy;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Träge Auswahlen und Patientendaten (016 src/FauleKlassen, src/Patientendaten).
    /// </summary>
    public class Issue73PatientendatenTests
    {
        /// <summary>
        /// Ein gelesener Patient hält nur den gespeicherten Schlüssel seines Geschlechts; die Prüfung auf divers und
        /// die Bezeichnung des biologischen Geschlechts laden den Wert dazu selbst.
        /// </summary>
        [Fact]
        public void GeschlechtEinesGelesenenPatientenWirdFuerDiversUndBezeichnungGeladen()
        {
            Assert.Equal(new[] { "True", "divers" }, Testumgebung.erstelleClient<ClientIssue73Patientendaten>().geschlechtGelesenerPatient("D"));
            Assert.Equal(new[] { "False", "weiblich" }, Testumgebung.erstelleClient<ClientIssue73Patientendaten>().geschlechtGelesenerPatient("W"));
        }

        /// <summary>
        /// Das Standardland der Einrichtung gilt nur, solange kein Land gewählt ist: ein über den Konstruktor
        /// gewähltes Land bleibt, ein leeres bekommt das Standardland.
        /// </summary>
        [Fact]
        public void StandardlandUeberschreibtKeinGewaehltesLand()
        {
            Assert.Equal(new[] { "A", "D" }, Testumgebung.erstelleClient<ClientIssue73Patientendaten>().landNachStandardland("A"));
        }

        /// <summary>
        /// Nach der Second Task Force gilt für 10 bis 12 Jahre die systolische Grenze 126, erst ab 13 Jahren 136:
        /// 130 mmHg ist mit 11 Jahren pathologisch, mit 13 Jahren nicht.
        /// </summary>
        [Fact]
        public void SecondTaskForceHatFuerZehnBisZwoelfJahreEigeneSystolischeGrenze()
        {
            BlutdruckPathologisch pathologisch = new BlutdruckPathologisch(false) { ReferenzwerteBlutdruck = DictionSDSBlutdruck.holeOption(DictionSDSBlutdruck.SPEICHERWERTSECONDTASKFORCE) };
            GeschlechtFaul weiblich = new GeschlechtFaul { Wert = Geschlecht.holeOption("W") };

            Assert.True(pathologisch.pruefePathologisch(new DateTime(2013, 1, 1), weiblich, new DateTime(2024, 6, 1), 130, 70, 150));
            Assert.False(pathologisch.pruefePathologisch(new DateTime(2011, 1, 1), weiblich, new DateTime(2024, 6, 1), 130, 70, 160));
        }

        /// <summary>
        /// Die Fassung des KickCovid-Fragebogens folgt dem Erhebungsdatum: die zweite (FollowUp) gilt ab dem
        /// 06.11.2024, davor die erste (Initial).
        /// </summary>
        [Fact]
        public void KickCovidFassungFolgtDemErhebungsdatum()
        {
            KickCovid kickCovid = new KickCovid(1, new DateTime(2024, 3, 1));

            kickCovid.setzeWeiteresUntersuchungsdatum(new DateTime(2024, 3, 1));
            Assert.Equal(AuflistungenCoping.FragebogenKickCovidVersion.Initial, kickCovid.VersionAnzeigeJugendliche);
            Assert.Equal(AuflistungenCoping.FragebogenKickCovidVersion.Initial, kickCovid.VersionAnzeigeEltern);

            kickCovid.setzeWeiteresUntersuchungsdatum(new DateTime(2024, 11, 6));
            Assert.Equal(AuflistungenCoping.FragebogenKickCovidVersion.FollowUp, kickCovid.VersionAnzeigeJugendliche);
            Assert.Equal(AuflistungenCoping.FragebogenKickCovidVersion.FollowUp, kickCovid.VersionAnzeigeEltern);
        }

        /// <summary>
        /// Übernimmt die Übersicht Gewicht und Art eines stationären Verlaufs, rechnet die bisherige Tagesdosis pro kg
        /// mit dem Aufnahmegewicht dieses Verlaufs: 30 Einheiten bei 60 kg Aufnahmegewicht (75 kg aktuell) sind 0,5.
        /// </summary>
        [Fact]
        public void TagesdosisProKgNutztAufnahmegewichtUndArtDesUebernommenenVerlaufs()
        {
            Assert.Equal(0.5, Testumgebung.erstelleClient<ClientIssue73Patientendaten>().tagesdosisProKgStationaer(30, 60, 75), 3);
        }
    }

    /// <summary>
    /// Client ohne Oberfläche (Anwendung mit Wörterbuch, Land der Einrichtung Deutschland), nicht mit einem Server verbunden
    /// </summary>
    public class ClientIssue73Patientendaten : MarshalByRefObject
    {
        private static void starte()
        {
            System.Windows.Application anwendung = Testumgebung.starteAnwendung();
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung] = Land.holeOption(Land.SPEICHERWERTDEUTSCHLAND);
        }

        /// <summary>
        /// ein Patient, gelesen wie aus der Tabelle (nur der Schlüssel des Geschlechts)
        /// </summary>
        public string[] geschlechtGelesenerPatient(string geschlecht)
        {
            starte();
            DatenbehaelterDBF<StammListe, Stamm> behaelter = new DatenbehaelterDBF<StammListe, Stamm>((QuaroVioServerDiensteClient)null);
            behaelter.xmlErgebnis = "<VFPData><stamm><geschl>" + geschlecht + "</geschl><pat_nr>7</pat_nr></stamm></VFPData>";
            Stamm stamm = behaelter.ladeListeDirekt()[0];

            bool divers = stamm.geschlechtFaul.istGeschlechtDivers();
            Stamm zweiter = behaelter.ladeListeDirekt()[0];
            return new[] { divers.ToString(), zweiter.geschlechtFaul.holeBezeichnungLangGeschlechtBiologisch() };
        }

        public string[] landNachStandardland(string landGewaehlt)
        {
            starte();
            LandFaul gewaehlt = new LandFaul(Land.holeOption(landGewaehlt));
            gewaehlt.setzeStandardLandAusDiction();
            LandFaul leer = new LandFaul();
            leer.setzeStandardLandAusDiction();
            return new[] { gewaehlt.holeSpeicherwert(), leer.holeSpeicherwert() };
        }

        public double tagesdosisProKgStationaer(double einheiten, double gewichtAufnahme, double gewicht)
        {
            starte();
            CT ct = new CT(1, new DateTime(2024, 3, 4));
            ct.altinsulinEinheitenMorgensBisher = einheiten / 2;
            ct.verzoegerungsinsulinEinheitenMorgensBisher = einheiten / 2;
            ct.berechneUebersicht(ct, AuflistungenInsulinTherapie.bisherEmpfohlen.bisher, AuflistungenInsulinTherapie.artInsulinTherapie.ct);

            Verlauf verlauf = new Verlauf { art = AuflistungenVerlauf.artUntersuchung.stationaer, gewichtAufnahme = gewichtAufnahme, gewicht = gewicht };
            ct.setzeWerteVerlauf(verlauf);
            return ct.gesamttagesdosisGewichtBisher;
        }
    }
}
