using System;
using System.IO;
using System.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Teil 016: die Suchbedingung des Orts in der frei wählbaren Patientengruppe und das Speichern einer Arztbriefvorlage,
    /// deren Dokument auf dem Server liegt (VmArztbriefvorlage.datenSpeichern).
    /// </summary>
    public class Issue73SystemdateienTests
    {
        [Fact]
        public void OrtNurImErstenFeldWirdMitKonvertierungKodiert()
        {
            PatientengruppeElementOrt ort = new PatientengruppeElementOrt
            {
                abfrageFeld = "diab.ort",
                abfrageBedingung = "alltrim(§feld§) == '§eingabe§'",
                abfrageFeld2 = "diab.ortsteil",
                abfrageBedingung2 = "alltrim(§feld§) == '§eingabe§'",
                zeichenkettenKonvertierung = true,
                kriteriumSucheText = "Łódź",
                elementAktiviert = true
            };

            string suche = new PatientengruppeElementListe { ort }.kombiniereSuchOptionen();

            // wie die Namen in der Datenbank: Zeichen über 255 als \uxxxx
            Assert.Equal(@"alltrim(diab.ort) == '\u0141ód\u017a'", suche.Trim());
        }

        [Fact]
        public void UmbenennenDerVorlageMeldetDasErgebnisDerKopieAufDemServer()
        {
            using (Testserver server = new Testserver())
            {
                string[] ergebnis = Testumgebung.erstelleClient<ClientIssue73Systemdateien>().benenneVorlagenUm(server.adresse, server.ordnerDaten);

                // mit Dokument: umbenannt; fehlt das Dokument auf dem Server, scheitert die Kopie und es wird nichts gespeichert
                Assert.Equal(new[] { "True Neuer_Brief.docx", "False" }, ergebnis);
            }
        }
    }

    public class ClientIssue73Systemdateien : MarshalByRefObject
    {
        /// <summary>
        /// zwei gespeicherte Vorlagen, "Brief.docx" mit Dokument im Ordner Serienbrief und "Fehlt.docx" ohne, jede
        /// geladen, im Bearbeiten umbenannt und gespeichert; [0] das Ergebnis und die Dateien im Ordner, [1] das Ergebnis
        /// </summary>
        public string[] benenneVorlagenUm(string adresse, string ordnerDaten)
        {
            Testumgebung.starteKlinik(adresse, new Signatur("KLINIK1"));
            try
            {
                string ordner = Path.Combine(ordnerDaten, "Datenbank", "Daten", "KLINIK1", "Serienbrief");
                Directory.CreateDirectory(ordner);
                File.WriteAllText(Path.Combine(ordner, "Brief.docx"), "Brief");

                bool mitDokument = benenneUm(1, "Brief.docx", "Neuer Brief");
                string dateien = string.Join(",", Directory.GetFiles(ordner).Select(Path.GetFileName));
                bool ohneDokument = benenneUm(2, "Fehlt.docx", "Anderer Brief");
                return new[] { mitDokument + " " + dateien, ohneDokument.ToString() };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        /// <summary>
        /// speichert die Vorlage, lädt sie wie zum Bearbeiten und speichert sie unter neuem Namen wie
        /// VmArztbriefvorlage.datenSpeichern: erst ValidiereDaten, dann das Dokument
        /// </summary>
        private static bool benenneUm(int id, string datei, string nameNeu)
        {
            Wordvorlagen.SpeichereArztbriefvorlage(new Wordvorlagen(id, id) { Bezeichnung = nameNeu, WorddokumentServerClient = new WorddokumentServerClient(@"Serienbrief\" + datei) });

            Wordvorlagen vorlage = Wordvorlagen.ladeArztbriefvorlage(id, out bool _);
            vorlage.WorddokumentServerClient.DateinameEingabe = nameNeu;
            return vorlage.ValidiereDaten(true)
                   && vorlage.WorddokumentServerClient.SpeichereWorddokument(AuflistungenEingabemasken.modusBearbeitung.bearbeiten, false);
        }
    }
}
