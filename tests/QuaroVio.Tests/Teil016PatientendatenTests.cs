using System;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Regeln der Patientendaten (016 src/Patientendaten).
    /// </summary>
    public class Teil016PatientendatenTests
    {
        /// <summary>
        /// Der Arztbrief nennt die Schulung in einem Satz aus dem Wörterbuch: wer geschult wurde (nach dem Geschlecht),
        /// das Datum, Initial- oder Folgeschulung und in Klammern Einzel- oder Gruppenschulung; dann die empfohlene
        /// Schulung mit dem Dativ der Person (nach dem Geschlecht).
        /// </summary>
        [Fact]
        public void ArztbriefSatzDerSchulungNenntPersonDatumUndArt()
        {
            Assert.Equal("Die Patientin wurde am 01.03.2024 in einer Initialschulung geschult. (Gruppenschulung) Wir empfehlen der Patientin eine Diabetesschulung.",
                Testumgebung.erstelleClient<ClientSchulungArztbrief>().baueSatz());
        }

        /// <summary>
        /// Die Gesamtbasalrate ist die Summe der 48 Halbstundenwerte; die Angaben bisher/empfohlen
        /// zählen nicht mit.
        /// </summary>
        [Fact]
        public void GesamtbasalrateSummiertDieHalbstundenwerte()
        {
            var basalrate = new QuaroVio.Daten.Datenstrukturen.Patientendaten.Basalrate();
            basalrate.basalrate0000 = 0.5;
            basalrate.basalrate0030 = 0.25;
            basalrate.basalrate2330 = 1.0;

            Assert.Equal(1.75, basalrate.gesamtBasalrate, 3);
        }

        /// <summary>
        /// Der Patiententransfer nennt der Datenkomponente je Tabelle die Felder, deren Einheiten
        /// umzurechnen sind; die Datenklassen lädt er dazu aus ihrer Assembly nach dem Klassennamen.
        /// </summary>
        [Fact]
        public void PatiententransferNenntTabelleUndFeldDerUmrechnung()
        {
            var liste = new QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.KontextmenueListe
            {
                new QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue.Kontextmenue { klasse = "CGMS", feld = "geraetSrl" }
            };

            Assert.Equal("§tblCGMS#geraet", liste.erstelleListeFelderUmrechnungPatiententransfer());
        }

        /// <summary>
        /// Die Zahl der Stents gilt nur bei einer Stent-Therapie (Auswahlliste KHK.Therapie): jede
        /// andere Therapie setzt sie auf 0.
        /// </summary>
        [Fact]
        public void StentanzahlGiltNurBeiStentTherapie()
        {
            var herz = new QuaroVio.Daten.Datenstrukturen.Patientendaten.Herz();
            herz.therapieKHKSrl = "Stent beschichtet";
            herz.anzahlStentsGesamt = 2;
            herz.therapieKHKSrl = "Stent unbeschichtet";
            Assert.Equal(2, herz.anzahlStentsGesamt);

            herz.therapieKHKSrl = "PTCA";
            Assert.Equal(0, herz.anzahlStentsGesamt);
        }

        /// <summary>
        /// Der gespeicherte CVI-Grad folgt der gewählten Klassifikation: nach Hach gibt es Grad IV,
        /// nach Widmer nicht (dann gilt er als nicht gewählt, -1).
        /// </summary>
        [Fact]
        public void CviGradFolgtDerGewaehltenKlassifikation()
        {
            var fussdoku = new QuaroVio.Daten.Datenstrukturen.Patientendaten.Fussdoku();
            fussdoku.cviArtSrl = 2;
            fussdoku.cviRechtsSrl = 4;
            Assert.Equal(4, fussdoku.cviRechtsSrl);

            fussdoku.cviArtSrl = 1;
            Assert.Equal(-1, fussdoku.cviRechtsSrl);
        }
    }

    /// <summary>
    /// Client ohne Oberfläche (Anwendung mit Wörterbuch): der Satz der Schulung mit Empfehlung, den der Arztbrief druckt
    /// </summary>
    public class ClientSchulungArztbrief : MarshalByRefObject
    {
        public string baueSatz()
        {
            Testumgebung.starteAnwendung();
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            var schulung = new QuaroVio.Daten.Datenstrukturen.Patientendaten.Schulung
            {
                geschultePersonSrl = "P", schulungsdatum = new DateTime(2024, 3, 1), artInitialFolgeSrl = "I", artEinzelGruppeSrl = "Gruppenschulung",
                empfehlungDiabetesSchulungSrl = "j", empfehlungHypertonieSchulungSrl = "n"
            };
            schulung.strktStammdaten = new QuaroVio.Daten.Datenstrukturen.Strukturen.struktStammdaten(
                new QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten.GeschlechtFaul { Wert = QuaroVio.Daten.AuswahlOptionen.Klassen.Geschlecht.holeOption("W") },
                new DateTime(1980, 1, 1), null, AuflistungenStammdaten.artStammdaten.patient);
            return schulung.arztbriefSchulung();
        }
    }
}
