using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using QuaroVio.Daten.Datenzugriff;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Speicheraufgaben, die keine Tabelle senden (freies Schema, eigene Masken, Namensanpassung): was eine Datenklasse
    /// speichert, lädt die Ladeaufgabe derselben Daten wieder; keine Aufgabe schreibt eine Tabelle namens ".dbf"
    /// </summary>
    public class AufgabenOhneTabelleTests
    {
        /// <summary>
        /// FreiesSchema.speichereDatensatz speichert bisherige und empfohlene Einträge eines Tages nacheinander mit einem
        /// Behälter; ladeTherapie liest beide Listen des Tages, nicht die eines anderen Tages
        /// </summary>
        [Fact]
        public void FreiesSchemaLaedtBeideListenDesTages()
        {
            string[] ergebnis = fuehreAus((c, adresse) => c.speichereUndLadeFreiesSchema(adresse));

            Assert.Equal(new[] { "b 07:30 2.5 | e 07:30 3, e 18:00 1.5", "b 12:00 4 | " }, ergebnis);
        }

        /// <summary>
        /// EigeneMaske.speichereEigeneMaske legt Maske, Reiter und Steuerelemente ab, ladeEigeneMaske lädt die Reiter mit
        /// ihren Steuerelementen; ein zweites Speichern ersetzt die Reiter, das Löschen entfernt die Maske
        /// </summary>
        [Fact]
        public void EigeneMaskeLaedtReiterUndSteuerelemente()
        {
            string[] ergebnis = fuehreAus((c, adresse) => c.speichereUndLadeEigeneMaske(adresse));

            Assert.Equal(new[] { "Befund: Vorne[gewicht], Hinten[farbe]", "Befund: Vorne[gewicht]", "0" }, ergebnis);
        }

        /// <summary>
        /// Stamm.anpassungName nach geändertem Namen: die Einträge des freien Schemas des Patienten tragen danach den
        /// neuen Namen, die eines anderen Patienten den ihren
        /// </summary>
        [Fact]
        public void NamensanpassungAendertDieDatensaetzeDesPatienten()
        {
            string[] ergebnis = fuehreAus((c, adresse) => c.passeNamenAn(adresse));

            Assert.Equal(new[] { "Neu, Nina", "Alt, Anna" }, ergebnis);
        }

        /// <summary>
        /// startet Server und Client je im eigenen Anwendungsbereich und ruft den Client auf
        /// </summary>
        private static string[] fuehreAus(Func<ClientAufgabenOhneTabelle, string, string[]> aufruf)
        {
            using (Testserver server = new Testserver())
            {
                return aufruf(Testumgebung.erstelleClient<ClientAufgabenOhneTabelle>(), server.adresse);
            }
        }
    }

    /// <summary>
    /// Client ohne Oberfläche: Anwendung mit Wörterbuch und Signatur der Einrichtung, dann die Aufrufe der Datenklassen
    /// </summary>
    public class ClientAufgabenOhneTabelle : MarshalByRefObject
    {
        private const int PATIENT = 21, PATIENTANDERER = 22;
        private static readonly DateTime Tag = new DateTime(2025, 3, 4), TagAnderer = new DateTime(2025, 4, 1);

        public string[] speichereUndLadeFreiesSchema(string adresse)
        {
            verbinde(adresse);
            try
            {
                FreiesSchema.speichereDatensatz(erstelleFreiesSchema(PATIENT, Tag, "Alt", ("b", "07:30", 2.5), ("e", "07:30", 3), ("e", "18:00", 1.5)), string.Empty);
                FreiesSchema.speichereDatensatz(erstelleFreiesSchema(PATIENT, TagAnderer, "Alt", ("b", "12:00", 4)), string.Empty);
                return new[] { beschreibe(FreiesSchema.ladeTherapieFuerAusgabe(PATIENT, Tag)), beschreibe(FreiesSchema.ladeTherapieFuerAusgabe(PATIENT, TagAnderer)) };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        public string[] speichereUndLadeEigeneMaske(string adresse)
        {
            verbinde(adresse);
            try
            {
                // wie VmEigeneMaskeBearbeiten: neue Maske mit erstem Reiter, ein weiterer Reiter, je ein Feld
                EigeneMaske maske = EigeneMaske.erzeugeEigeneMaske(EigeneMaske.holeNeueIDEigeneMaske(), EigeneMaskeReiter.holeNeueIDReiterEigeneMaske());
                maske.nameTabelle = "befund";
                maske.beschriftungMaske = "Befund";
                maske.fuegeReiterHinzu();
                setzeReiter(maske.listeReiter[0], "Vorne", new EigeneMaskeSteuerelementZahl { feldnameDatenbank = "gewicht", beschriftungSteuerelement = "Gewicht" });
                setzeReiter(maske.listeReiter[1], "Hinten", new EigeneMaskeSteuerelementFreitextKurz { feldnameDatenbank = "farbe", beschriftungSteuerelement = "Farbe" });
                EigeneMaske.speichereEigeneMaske(maske);
                string erst = beschreibe(EigeneMaske.ladeEigeneMaske(maske.idMaske, out _));

                maske.loescheAktuellenReiter(maske.listeReiter[1]);
                EigeneMaske.speichereEigeneMaske(maske);
                string danach = beschreibe(EigeneMaske.ladeEigeneMaske(maske.idMaske, out _));

                EigeneMaske.loescheEigeneMaske(maske, out _);
                return new[] { erst, danach, EigeneMaske.ladeEigeneMasken(false, false).Count.ToString() };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        public string[] passeNamenAn(string adresse)
        {
            verbinde(adresse);
            try
            {
                FreiesSchema.speichereDatensatz(erstelleFreiesSchema(PATIENT, Tag, "Alt", ("e", "07:30", 3)), string.Empty);
                FreiesSchema.speichereDatensatz(erstelleFreiesSchema(PATIENTANDERER, Tag, "Alt", ("e", "07:30", 3)), string.Empty);

                // wie VmDatenblatt.speichernDerDaten nach geändertem Namen; geladen, wie der Client einen Stammdatensatz liest
                Stamm stamm = new DatenbehaelterDBF<StammListe, Stamm>
                {
                    xmlErgebnis = "<VFPData><stamm><landkurz>D</landkurz><name>Neu</name><pat_nr>" + PATIENT + "</pat_nr><vorname>Nina</vorname></stamm></VFPData>"
                }.ladeListeDirekt().Single();
                stamm.nachnameOriginal = "Alt";
                stamm.vornameOriginal = "Anna";
                Stamm.anpassungName(stamm);

                return new[] { PATIENT, PATIENTANDERER }.Select(x => FreiesSchema.ladeTherapieFuerAusgabe(x, Tag).lstFreiesSchemaEmpfohlen.Single())
                                                       .Select(x => x.nachname + ", " + x.vorname).ToArray();
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        private static void verbinde(string adresse)
        {
            Signatur klinik = new Signatur("KLINIK1");
            Testumgebung.starteAnwendung().Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung] = klinik;
            Testumgebung.verbinde(adresse, klinik);
        }

        /// <summary>
        /// das freie Schema eines Tages wie VmFreiesSchema es füllt: je Eintrag Liste (b/e), Uhrzeit und Korrekturfaktor
        /// </summary>
        private static FreiesSchema erstelleFreiesSchema(int patient, DateTime tag, string nachname, params (string liste, string uhrzeit, double korrekturfaktor)[] eintraege)
        {
            FreiesSchema schema = new FreiesSchema(patient, tag) { untersuchungsdatum = tag, datumOriginal = tag, nachname = nachname, vorname = "Anna" };
            foreach (var eintrag in eintraege)
            {
                (eintrag.liste == FreiesSchema.BISHERKURZ ? schema.lstFreiesSchemaBisher : schema.lstFreiesSchemaEmpfohlen)
                    .Add(new FreiesSchema(false) { uhrzeit = eintrag.uhrzeit, korrekturfaktor = eintrag.korrekturfaktor });
            }

            return schema;
        }

        private static string beschreibe(FreiesSchema schema)
        {
            string liste(FreiesSchemaListe eintraege) => string.Join(", ", eintraege.Select(x => x.bisherEmpfohlenFrei + " " + x.uhrzeit + " " + x.korrekturfaktor.ToString(CultureInfo.InvariantCulture)));
            return liste(schema.lstFreiesSchemaBisher) + " | " + liste(schema.lstFreiesSchemaEmpfohlen);
        }

        private static void setzeReiter(EigeneMaskeReiter reiter, string beschriftung, EigeneMaskeSteuerelement steuerelement)
        {
            reiter.beschriftungReiter = beschriftung;
            steuerelement.idReiter = reiter.idReiter;
            reiter.elementListe = new DictionarySteuerelementeEigeneMaske(1, 1, new EigeneMaskeSteuerelementeListe { steuerelement });
        }

        private static string beschreibe(EigeneMaske maske)
        {
            maske.entsperreEigeneMaske();
            return maske.beschriftungMaske + ": " + string.Join(", ", maske.listeReiter.OrderBy(x => x.reihenfolgeReiter)
                                                                                      .Select(x => x.beschriftungReiter + "[" + string.Join(", ", x.elementListe.holeSteuerelemente().Select(y => y.feldnameDatenbank)) + "]"));
        }
    }
}
