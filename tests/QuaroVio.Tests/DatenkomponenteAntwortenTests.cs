using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Prism.Events;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.EingabeWeitere.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SonstigeDaten.Strukturqualitaet;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Mediator.Kommandos.Basisklassen;
using QuaroVio.Proxy;
using QuaroVio.Proxy.Funktionen;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// ein Server und ein Client (eigener Bereich mit Anwendung, Signatur KLINIK1) für die Antworten der Datenkomponente;
    /// jeder Test arbeitet mit eigenen Patientennummern
    /// </summary>
    public class DatenkomponenteServer : IDisposable
    {
        private readonly Testserver _server = new Testserver();
        public readonly ClientDatenkomponente client = Testumgebung.erstelleClient<ClientDatenkomponente>();

        public DatenkomponenteServer()
        {
            client.verbinde(_server.adresse);
        }

        public void Dispose()
        {
            client.trenne();
            _server.Dispose();
        }
    }

    /// <summary>
    /// Was Benchmarking, Zeitstrahl der Untermasken und Fotodokumentation von der Datenkomponente lesen,
    /// über die Klassen von 016 (und 028), den Server und den Ersatz der Datenkomponente.
    /// </summary>
    public class DatenkomponenteAntwortenTests : IClassFixture<DatenkomponenteServer>
    {
        private readonly ClientDatenkomponente _client;

        public DatenkomponenteAntwortenTests(DatenkomponenteServer server)
        {
            _client = server.client;
        }

        [Fact]
        public void BenchmarkingNachfrageLiestDasMaximumLeerUndGefuellt()
        {
            // leer: Nachfrage, "nie eingetragen"; danach gefüllt: kein Anlass, der neueste Tag ist der aktuellste Wert
            Assert.Equal(new[] { "True False", "False True " + DateTime.Today.ToString("yyyy-MM-dd") }, _client.frageBenchmarkingNach());
        }

        [Fact]
        public void UntermaskeAmBesuchstagStehtAufIhremZeitstrahl()
        {
            Assert.Equal(new[] { new DateTime(2024, 3, 4) }, _client.ladeZeitstrahlUntermaske());
        }

        [Fact]
        public void HochgeladenesFotoIstGespeichertUndLaedtWieder()
        {
            Assert.Equal("fuss 1,2,3,4", _client.speichereUndLadeFoto());
        }

        [Fact]
        public void AuswahlInDerFotoUebersichtLaedtDasFoto()
        {
            Assert.Equal("1,2,3,4", _client.waehleFotoInUebersicht());
        }
    }

    /// <summary>
    /// Client ohne Oberfläche: die Wege der Jobs durch die Datenklassen, wie die View-Models sie gehen
    /// </summary>
    public class ClientDatenkomponente : MarshalByRefObject
    {
        private readonly Signatur _klinik = new Signatur("KLINIK1");

        public void verbinde(string adresse)
        {
            Testumgebung.starteKlinik(adresse, _klinik);
        }

        public void trenne()
        {
            Testumgebung.trenne();
        }

        private static void speichereBesuch(int patient, DateTime datum, string art, string felder)
        {
            Testumgebung.speichere(Verlauf._bezeichnungTabelle, patient, datum, "<verlauf><pat_nr>" + patient + "</pat_nr><auf_dat>" + datum.ToString("yyyy-MM-ddTHH:mm:ss") + "</auf_dat><art>" + art + "</art>"
                                                                   + felder + "</verlauf>");
        }

        /// <summary>
        /// die Nachfrage vor dem Benchmarking-Export (AufrufNachfrageExportBenchmarkingBasis.SollNachfrageAngezeigtWerden, die
        /// max(auf_dat) von struktur lädt) vor und nach dem Speichern einer Strukturqualität; die Meldung danach zeigt die Oberfläche
        /// </summary>
        public string[] frageBenchmarkingNach()
        {
            MethodInfo sollNachfrage = typeof(AufrufNachfrageExportBenchmarkingBasis<DateTime>).GetMethod("SollNachfrageAngezeigtWerden", BindingFlags.Instance | BindingFlags.NonPublic);
            string frage()
            {
                AufrufNachfrageExportBenchmarkingDPV nachfrage = new AufrufNachfrageExportBenchmarkingDPV(() => { });
                return sollNachfrage.Invoke(nachfrage, null) + " " + nachfrage.wurdenJeDatenEingetragen
                       + (nachfrage.wurdenJeDatenEingetragen ? " " + nachfrage.aktuellsterWert.ToString("yyyy-MM-dd") : string.Empty);
            }

            string leer = frage();
            Strukturqualitaet.speichereStrukturqualitaet(new Strukturqualitaet { datumStrukturqualitaet = DateTime.Today.AddYears(-2) }, AuflistungenEingabemasken.modusBearbeitung.bearbeiten);
            Strukturqualitaet.speichereStrukturqualitaet(new Strukturqualitaet { datumStrukturqualitaet = DateTime.Today }, AuflistungenEingabemasken.modusBearbeitung.bearbeiten);
            return new[] { leer, frage() };
        }

        /// <summary>
        /// die Termine einer Untermaske (Augenbefund) für ihren Zeitstrahl, wie VmDatenblatt.ladeTermineUntermaske sie lädt: ein
        /// Befund am Tag eines ambulanten Besuchs steht darin, einer am Tag eines Besuchs anderer Art nicht
        /// </summary>
        public DateTime[] ladeZeitstrahlUntermaske()
        {
            const int patient = 103;
            DateTime besuchAmbulant = new DateTime(2024, 3, 4), besuchTelefon = new DateTime(2024, 4, 8);
            speichereBesuch(patient, besuchAmbulant, "A", string.Empty);
            speichereBesuch(patient, besuchTelefon, "W", string.Empty);
            foreach (DateTime tag in new[] { besuchAmbulant, besuchTelefon })
            {
                Testumgebung.speichere(Augenbefund._bezeichnungTabelle, patient, tag, "<augenbefund><pat_nr>" + patient + "</pat_nr><auf_dat>" + tag.ToString("yyyy-MM-ddTHH:mm:ss") + "</auf_dat><aug_dat>"
                                                                        + tag.ToString("yyyy-MM-ddTHH:mm:ss") + "</aug_dat></augenbefund>");
            }

            string datumZeitstrahl = BasisUntersuchungsdatenPatient.HoleDatumUntersuchungAnzeigeLetzteUntersuchung(typeof(Augenbefund));
            TerminListe termine = Termin.ladeAlleTermine(patient, Augenbefund._bezeichnungTabelle, datumZeitstrahl, "(v.art=='A' OR v.art=='S')");
            return termine.Select(x => x.untersuchungsDatum).ToArray();
        }

        /// <summary>
        /// ein Foto wie VmFotodokumentationBearbeiten (neue ID, Pfad fotos\&lt;Name&gt;, Serverpfad) über
        /// Fotodokumentation.speichereDatensatz gespeichert und hochgeladen, dann wie die Übersicht geladen (LadeUndSetzeFoto)
        /// </summary>
        public string speichereUndLadeFoto()
        {
            const int patient = 104;
            DateTime tag = new DateTime(2024, 6, 3);
            speichereFoto(patient, tag);

            Fotodokumentation geladen = Fotodokumentation.LadeListeFotodokumentation(patient, tag).Single();
            geladen.LadeUndSetzeFoto();
            return geladen.FotoName + " " + string.Join(",", geladen.BildFoto.HoleStreamSource().ToArray());
        }

        /// <summary>
        /// ein gespeichertes Foto, in der Übersicht (VmFotodokumentationVerwaltungBasis) ausgewählt wie das DataGrid es tut
        /// (DatensatzAktuell aus der geladenen Liste): der Inhalt, den das Image über DatensatzAktuell.BildFoto.Bild zeigt
        /// </summary>
        public string waehleFotoInUebersicht()
        {
            const int patient = 105;
            DateTime tag = new DateTime(2024, 6, 3);
            speichereFoto(patient, tag);
            PrismObjekte.eventAggregator = new EventAggregator();

            VmFotodokumentationUebersicht uebersicht = new VmFotodokumentationUebersicht();
            uebersicht.DatensatzAktuell = Fotodokumentation.LadeListeFotodokumentation(patient, tag).Single();
            return string.Join(",", uebersicht.DatensatzAktuell.BildFoto?.HoleStreamSource().ToArray() ?? new byte[0]);
        }

        private void speichereFoto(int patient, DateTime tag)
        {
            string datei = Path.GetTempFileName();
            File.WriteAllBytes(datei, new byte[] { 1, 2, 3, 4 });
            int id = Fotodokumentation.HoleNeueFotoID();
            Fotodokumentation foto = new Fotodokumentation(patient, tag)
            {
                datumOriginal = tag, IDFoto = id, signatur = _klinik, FotoArt = AuflistungenFotodokumentation.ArtFoto.Unbekannt, FotoBemerkung = string.Empty,
                GewaehltesBildPfad = datei, FotoName = "fuss", FotoPfad = Path.Combine("fotos\\", "foto" + id + ".jpg")
            };
            foto.PfadFotodateiServer = foto.ermittlePfadFotodateiServer(foto.FotoPfad);
            Fotodokumentation.speichereDatensatz(foto);
            File.Delete(datei);
        }
    }
}
