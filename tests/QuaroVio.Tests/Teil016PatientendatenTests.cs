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

        /// <summary>
        /// Wird beim Urinalbumin-Screening Schlüssel 4 gewählt, während die Konzentration einen echten Messwert
        /// hält, bleibt der Wert stehen; die nächste eingegebene Konzentration bestimmt das Screening wieder
        /// (0,01 ergibt Schlüssel 2, nicht pathologisch).
        /// </summary>
        [Fact]
        public void NachScreeningSchluessel4BestimmtDieKonzentrationWiederDasScreening()
        {
            var nephropathie = new QuaroVio.Daten.Datenstrukturen.Patientendaten.Nephropathie();
            nephropathie.urinalbuminKonzentrationsmessung = 50;
            nephropathie.urinalbuminScreening = QuaroVio.Daten.AuswahlOptionen.Klassen.Nephropathie.UrinalbuminScreening.holeOptionSchluessel(4);
            Assert.Equal(50, nephropathie.urinalbuminKonzentrationsmessung);

            nephropathie.urinalbuminKonzentrationsmessung = 0.01;
            Assert.Equal(2, QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionSchluessel(nephropathie.urinalbuminScreening));
        }

        /// <summary>
        /// Die Beschriftung des CGM-Feldes Time in Range nennt seinen Bereich von der unteren bis zur oberen
        /// Grenze, in mg/dl und in mmol/l (CGMSBeschriftung der Aufzählung, zusammengefügt mit "Oder").
        /// </summary>
        [Fact]
        public void CgmFeldTimeInRangeNenntSeineGrenzenInBeidenEinheiten()
        {
            Assert.Equal("Time in Range Anteil: 70 mg/dl bis 180 mg/dl\r\nOder\r\nTime in Range Anteil: 3,9 mmol/l bis 10 mmol/l",
                Testumgebung.erstelleClient<ClientWoerterbuchMeldungen>().beschriftungTimeInRange());
        }

        /// <summary>
        /// Liegt der Beginn einer Diagnose nach ihrem Ende, nennt die Warnung den Beginn zuerst
        /// (FuzzyDatum.vergleicheDatum gibt die Bezeichnungen in der Reihenfolge des Aufrufers weiter),
        /// und das Ende bleibt ungesetzt.
        /// </summary>
        [Fact]
        public void DiagnoseBeginnNachEndeNenntBeginnVorEnde()
        {
            Assert.Equal("Diagnose Beginn liegt nach Diagnose Ende",
                Testumgebung.erstelleClient<ClientWoerterbuchMeldungen>().warnungDiagnoseBeginnNachEnde());
        }

        /// <summary>
        /// Die SAS zählt die mit ja beantworteten Fragen als Symptome und summiert deren Schweregrade; wird eine
        /// Frage wieder mit nein beantwortet, fällt ihr Schweregrad weg und beide Summen folgen.
        /// </summary>
        [Fact]
        public void SasZaehltSymptomeUndSchweregradeUndLeertSchweregradBeiNein()
        {
            var neuropathie = new QuaroVio.Daten.Datenstrukturen.Patientendaten.Neuropathie();
            neuropathie.SASFrage1aSrl = "1";
            neuropathie.SASFrage1bSrl = "4";
            neuropathie.SASFrage7aSrl = "1";
            neuropathie.SASFrage7bSrl = "2";
            Assert.Equal(2, neuropathie.SASAnzahlSymptome);
            Assert.Equal(6, neuropathie.SASGesamtscore);

            neuropathie.SASFrage1aSrl = "0";
            Assert.Null(neuropathie.SASFrage1b);
            Assert.Equal(1, neuropathie.SASAnzahlSymptome);
            Assert.Equal(2, neuropathie.SASGesamtscore);
        }

        /// <summary>
        /// Liefert der Lader zu einer Verwandtennummer keine Liste (hier: keine Verbindung zum Server), sind dem
        /// Verwandten keine DPV-Patienten zugeordnet: die Liste ist leer.
        /// </summary>
        [Fact]
        public void ZugehoerigeDpvPatientenOhneListeDesLadersSindLeer()
        {
            Assert.Equal(0, Testumgebung.erstelleClient<ClientVerwandteOhneServer>().anzahlZugehoerigeDPVPatienten(10));
        }
    }

    /// <summary>
    /// Client ohne Oberfläche (Anwendung mit Wörterbuch): Beschriftungen und Warnungen, deren Text Werte einsetzt;
    /// die Warnung geht im MessageBox-Ersatz in die Ablaufverfolgung, die hier mitgeschrieben wird
    /// </summary>
    public class ClientWoerterbuchMeldungen : MarshalByRefObject
    {
        public string beschriftungTimeInRange()
        {
            Testumgebung.starteAnwendung();
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            return QuaroVio.Daten.Datenstrukturen.BasisEingabe.erstelleBeschriftung(typeof(QuaroVio.Daten.Datenstrukturen.Patientendaten.CGMS).GetProperty("sensorTimeInRangeSrl"));
        }

        public string warnungDiagnoseBeginnNachEnde()
        {
            Testumgebung.starteAnwendung();
            var diagnose = new QuaroVio.Daten.Datenstrukturen.Patientendaten.Diagnose
            {
                strktStammdaten = new QuaroVio.Daten.Datenstrukturen.Strukturen.struktStammdaten(
                    new QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten.GeschlechtFaul { Wert = QuaroVio.Daten.AuswahlOptionen.Klassen.Geschlecht.holeOption("W") },
                    new DateTime(1980, 1, 1), null, AuflistungenStammdaten.artStammdaten.patient)
            };
            diagnose.endeDiagnose = new FuzzyDatum(AuflistungenAllgemein.artFuzzyDatum.tagesGenau, new DateTime(2020, 5, 1));
            diagnose.validierungErlaubt = true;
            var mitschrift = new System.IO.StringWriter();
            System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(mitschrift));
            diagnose.beginnDiagnose = new FuzzyDatum(AuflistungenAllgemein.artFuzzyDatum.tagesGenau, new DateTime(2021, 5, 1));
            System.Diagnostics.Trace.Flush();
            Assert.Null(diagnose.beginnDiagnose?.datum);
            string zeile = mitschrift.ToString().Trim();
            return zeile.Substring(zeile.IndexOf(": ") + 2);
        }
    }

    /// <summary>
    /// Client ohne Oberfläche (Anwendung mit Wörterbuch), nicht mit einem Server verbunden: die zugeordneten
    /// DPV-Patienten eines Verwandten
    /// </summary>
    public class ClientVerwandteOhneServer : MarshalByRefObject
    {
        public int anzahlZugehoerigeDPVPatienten(int verwandtenNummer)
        {
            Testumgebung.starteAnwendung();
            return QuaroVio.Daten.Datenstrukturen.Patientendaten.VerwandtePatient.ladeZugehoerigeDPVPatienten(verwandtenNummer).Count;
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
