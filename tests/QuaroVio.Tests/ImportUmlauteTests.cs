using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Import;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Die xDT-Umlaute der Importeinstellungen (FrmImportEinstellungen, VmImportEinstellungen.umlauteBdt): die Maske lädt
    /// sie beim Öffnen (BdtUmlaute.ladeBdtUmlaute), der Benutzer trägt je Umlaut sein Zeichen in der xDT-Datei ein
    /// (Sonderzeichen), das Speichern (datenSpeichern → BdtUmlaute.speichereDaten) legt es in system\umlaute ab, aus der der
    /// BDT-/GDT-Import (Datenkomponente, starteImport/starteimport) sonzeich durch ersetz ersetzt.
    /// </summary>
    public class ImportUmlauteTests
    {
        /// <summary>
        /// Die Installation füllt nur die Ersetzung; das eingetragene Zeichen für ä ("{", 7-Bit-Code DIN 66003 einer
        /// xDT-Datei mit Zeichensatz 9206 = 1) steht nach dem Speichern in der Zeile uml_ae (Art xDT) neben der Ersetzung
        /// "ä" und wird beim nächsten Öffnen wieder angezeigt; ein Umlaut ohne eingetragenes Zeichen bleibt, wie er war.
        /// </summary>
        [Fact]
        public void SonderzeichenDesUmlautsGehtInDieUmlauttabelleDesImports()
        {
            using (Testserver server = new Testserver())
            {
                string[] ergebnis = Testumgebung.erstelleClient<ClientImportUmlaute>().trageSonderzeichenEin(server.adresse, "{");

                Assert.Equal("ä", ergebnis[0]);                  // Ersetzung aus der Installation
                Assert.True(string.IsNullOrEmpty(ergebnis[1]));  // noch kein Sonderzeichen
                Assert.Equal(new[] { "{", "ä", "ö", "" }, ergebnis.Skip(2));

                // die Zeile, die der Import liest: Tabelle system\umlaute der Klinik, Spalten sonzeich und ersetz
                string datei = Directory.GetFiles(Path.Combine(server.ordnerDaten, "Datenbank", "Daten"), "*.dbf", SearchOption.AllDirectories)
                                        .Single(x => x.Contains("KLINIK1") && Path.GetFileName(x).Equals("umlaute.dbf", StringComparison.OrdinalIgnoreCase));
                XElement zeile = XDocument.Load(datei).Root.Elements().Single(x => (string)x.Element("feldname") == "uml_ae");
                Assert.Equal("xDT", (string)zeile.Element("art"));
                Assert.Equal("{", (string)zeile.Element("sonzeich"));
                Assert.Equal("ä", (string)zeile.Element("ersetz"));
            }
        }
    }

    /// <summary>
    /// der Client im eigenen Anwendungsbereich (Anwendung mit Wörterbuch, Sitzung der ServerDienste der Klinik KLINIK1)
    /// </summary>
    public class ClientImportUmlaute : MarshalByRefObject
    {
        public string[] trageSonderzeichenEin(string adresse, string sonderzeichen)
        {
            Testumgebung.starteKlinik(adresse, new Signatur("KLINIK1"));
            try
            {
                // wie VmImportEinstellungen beim Öffnen, die Eingabe in der Maske und datenSpeichern
                BdtUmlaute umlaute = BdtUmlaute.ladeBdtUmlaute();
                string[] vorher = { umlaute.umlautA.Ersetzung, umlaute.umlautA.Sonderzeichen };
                umlaute.umlautA.Sonderzeichen = sonderzeichen;
                BdtUmlaute.speichereDaten(umlaute);

                // die Maske erneut geöffnet
                BdtUmlaute danach = BdtUmlaute.ladeBdtUmlaute();
                return vorher.Concat(new[] { danach.umlautA.Sonderzeichen, danach.umlautA.Ersetzung, danach.umlautO.Ersetzung, danach.umlautO.Sonderzeichen ?? string.Empty })
                             .ToArray();
            }
            finally
            {
                Testumgebung.trenne();
            }
        }
    }
}
