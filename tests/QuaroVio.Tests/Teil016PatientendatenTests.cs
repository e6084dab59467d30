using System;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Regeln der Patientendaten (016 src/Patientendaten) und des Datums mit Genauigkeit, auf dem
    /// die Stamm- und Diagnosedaten aufbauen.
    /// </summary>
    public class Teil016PatientendatenTests
    {
        /// <summary>
        /// Die Datumseingabe liest "T.M.JJJJ" tagesgenau, "M.JJJJ" monatsgenau und "JJJJ" jahresgenau
        /// und zeigt das Datum in dieser Genauigkeit wieder an.
        /// </summary>
        [Fact]
        public void DatumseingabeErkenntDieGenauigkeit()
        {
            var tag = FuzzyDatum.parseDatum("5.3.2020");
            var monat = FuzzyDatum.parseDatum("03.2020");
            var jahr = FuzzyDatum.parseDatum("2020");
            Assert.Equal(AuflistungenAllgemein.artFuzzyDatum.tagesGenau, tag.fuzzyArt);
            Assert.Equal(AuflistungenAllgemein.artFuzzyDatum.monatsGenau, monat.fuzzyArt);
            Assert.Equal(AuflistungenAllgemein.artFuzzyDatum.jahresGenau, jahr.fuzzyArt);
            Assert.Equal("05.03.2020", tag.textAnzeige);
            Assert.Equal("03.2020", monat.textAnzeige);
            Assert.Equal("2020", jahr.textAnzeige);
            Assert.Null(FuzzyDatum.parseDatum("März"));
        }

        /// <summary>
        /// Ein Datum ohne Wert hat keine Genauigkeit und gilt mit dem Text "null_nichtAngegeben" als
        /// nicht eingegeben (Pflichtfeldprüfung der Eingabeklassen).
        /// </summary>
        [Fact]
        public void DatumOhneWertGiltAlsNichtEingegeben()
        {
            var leer = new FuzzyDatum(AuflistungenAllgemein.artFuzzyDatum.monatsGenau, null);
            Assert.Equal(AuflistungenAllgemein.artFuzzyDatum.nichtAngegeben, leer.fuzzyArt);
            Assert.Equal("null_nichtAngegeben", leer.ToString());
            Assert.False(FuzzyDatum.istFuzzyDatumVollstaendig(leer));
        }

        /// <summary>
        /// Die gespeicherte Genauigkeit (D, M, Y) wird zurückgelesen; ein leerer Wert heißt nicht angegeben.
        /// </summary>
        [Fact]
        public void GespeicherteGenauigkeitWirdZurueckgelesen()
        {
            Assert.Equal(AuflistungenAllgemein.artFuzzyDatum.monatsGenau, FuzzyDatum.ladeArtFuzzy("M"));
            Assert.Equal(AuflistungenAllgemein.artFuzzyDatum.nichtAngegeben, FuzzyDatum.ladeArtFuzzy(""));
        }

        /// <summary>
        /// Beginn und Ende werden in der gröberen Genauigkeit verglichen: ein Beginn im März 2020
        /// liegt nicht nach dem Ende am 15.03.2020.
        /// </summary>
        [Fact]
        public void DatumsvergleichInDerGroeberenGenauigkeit()
        {
            var beginn = new FuzzyDatum(AuflistungenAllgemein.artFuzzyDatum.monatsGenau, new DateTime(2020, 3, 31));
            var ende = new FuzzyDatum(AuflistungenAllgemein.artFuzzyDatum.tagesGenau, new DateTime(2020, 3, 15));
            Assert.True(FuzzyDatum.vergleicheDatum(beginn, ende, "wbMeldungDatumNachDatum", "Beginn", "Ende"));
        }

        /// <summary>
        /// Verlauf zeigt zu jedem SDS-Wert (Größe, Gewicht, BMI …) die Perzentile der
        /// Standardnormalverteilung an; ohne SDS-Wert bleibt die Anzeige leer.
        /// </summary>
        [Fact]
        public void PerzentileFolgtAusDemSDSWert()
        {
            Assert.Equal("50", Perzentile.bestimmePerzentil(0));
            Assert.Equal("84", Perzentile.bestimmePerzentil(1.0));
            Assert.Equal("2", Perzentile.bestimmePerzentil(-2.0));
            Assert.Equal(string.Empty, Perzentile.bestimmePerzentil(null));
        }

        /// <summary>
        /// Verlauf gibt das HbA1c als Vielfaches des Mittelwerts des Normalbereichs in Prozent an:
        /// 7,0 % bei einem Mittelwert von 5,0 % ergibt 140.
        /// </summary>
        [Fact]
        public void HbA1cMOMIstDasVielfacheDesMittelwertsInProzent()
        {
            Assert.Equal(140, Berechnungen.berechneHbA1cMOMProzent(7.0, 5.0), 6);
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
}
