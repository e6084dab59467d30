/*
 * Each test starts its own Testserver with a fresh data folder and creates a ClientVerwaltung in a
 * new application domain. It calls one client method with the server address and compares the
 * string that comes back. Each client method first builds the application with the dictionary and
 * connects as KLINIK1. It then saves or imports through the server, reads the result back the way
 * the client does, and disconnects in finally.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Proxy.BriefkopfFunktionen;
using QuaroVio.Proxy;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Verwaltung im Systemmenü: ein Textbaustein wie in VmTextbausteinVerwaltung angelegt, gespeichert und mit der Liste
    /// seiner Kategorie wieder geladen; ein Briefkopf wie in VmHauptfenster importiert ist der, den Briefkopf vom Server lädt.
    /// </summary>
    public class VerwaltungTests
    {
        [Fact]
        public void TextbausteinWirdGespeichertUndInSeinerKategorieGeladen()
        {
            using (Testserver server = new Testserver())
            {
                // The expected value is Bezeichnung and Text joined by "|", the format that
                // speichereUndLadeTextbaustein returns.
                Assert.Equal("Gruß|Mit freundlichen Grüßen", Testumgebung.erstelleClient<ClientVerwaltung>().speichereUndLadeTextbaustein(server.adresse));
            }
        }

        [Fact]
        public void ImportierterBriefkopfIstDerGeladene()
        {
            using (Testserver server = new Testserver())
            {
                // der Ordner der Arztbrief-Ressourcen, den die Installation mitbringt
                Directory.CreateDirectory(Path.Combine(server.ordnerDaten, "Ressourcen", "Arztbrief"));
                // The archive is placed in the server's data folder, so Testserver.Dispose deletes
                // it with the folder.
                string zip = Path.Combine(server.ordnerDaten, "dpvhead.zip");
                // The nested usings close the entry writer and then the archive before the client
                // reads the file; an unclosed ZipArchive would leave the file without its central
                // directory.
                using (ZipArchive archiv = new ZipArchive(File.Create(zip), ZipArchiveMode.Create))
                using (StreamWriter schreiber = new StreamWriter(archiv.CreateEntry("Briefkopf.xaml").Open()))
                {
                    schreiber.Write("<UserControl>Klinik Nord</UserControl>");
                }
                // The expected string means the server returned exactly one entry, with the same
                // name and content that were written above.
                Assert.Equal("Briefkopf.xaml=<UserControl>Klinik Nord</UserControl>", Testumgebung.erstelleClient<ClientVerwaltung>().importiereUndLadeBriefkopf(server.adresse, zip));
            }
        }
    }

    public class ClientVerwaltung : MarshalByRefObject
    {
        public string speichereUndLadeTextbaustein(string adresse)
        {
            // WPF allows only one Application per application domain, which is one reason each
            // client runs in a domain created by erstelleClient.
            Testumgebung.starteAnwendung();
            Testumgebung.verbinde(adresse, new Signatur("KLINIK1"));
            try
            {
                // wie VmTextbausteinVerwaltung.DatensatzAnlegen und das Speichern im Memo-Editor
                TextbausteineKategorie kategorie = TextbausteineKategorie.holeOption(AuflistungenEingabemasken.TextbausteineKategorie.Allgemein);
                Textbaustein neu = new Textbaustein(Textbaustein.holeNeueTextbausteinID(), AuswahlOption.holeAuswahlSpeicherWert(kategorie))
                {
                    Bezeichnung = "Gruß",
                    Text = "Mit freundlichen Grüßen"
                };
                // The Single call that follows throws if the category holds no text module or more
                // than one after this save.
                Textbaustein.speichereTextbaustein(neu);

                // wie VmTextbausteinVerwaltung.ladeViewModelNeu die Bausteine der Kategorie lädt
                Textbaustein geladen = Textbaustein.ladeTextBausteine().filtereKategorie(kategorie.speicherWert).Single();
                return geladen.Bezeichnung + "|" + geladen.Text;
            }
            finally
            {
                // Aborting in finally releases ServerStatisch.funktionenClient even when a call
                // throws, because the domain itself is never unloaded.
                Testumgebung.trenne();
            }
        }

        public string importiereUndLadeBriefkopf(string adresse, string zip)
        {
            Testumgebung.starteAnwendung();
            Signatur klinik = new Signatur("KLINIK1");
            Testumgebung.verbinde(adresse, klinik);
            try
            {
                // wie VmHauptfenster den Briefkopf importiert und Briefkopf.ladeBriefkopfVonServer ihn für die Ausdrucke lädt
                new Briefkopf(klinik).importiereBriefkopf(zip);
                using (MemoryStream strom = ServerStatisch.funktionenClient.ladeBriefkopf(klinik))
                {
                    // The stream is rewound so that ZipArchive reads it from the start, whatever
                    // position ladeBriefkopf left it at.
                    strom.Seek(0, SeekOrigin.Begin);
                    using (ZipArchive archiv = new ZipArchive(strom))
                    {
                        // Entries are joined as name=content separated by ";", so a single entry
                        // yields no separator.
                        return string.Join(";", archiv.Entries.Select(x => x.FullName + "=" + new StreamReader(x.Open()).ReadToEnd()));
                    }
                }
            }
            finally
            {
                Testumgebung.trenne();
            }
        }
    }
}
