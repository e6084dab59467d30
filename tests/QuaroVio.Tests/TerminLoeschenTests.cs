using System;
using System.Linq;
using Prism.Events;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Suche.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Einen Termin löschen (Menü Patient löschen, VmPatientSucheLoeschen): die Suche lädt die Patienten und die Termine
    /// des gewählten über den Server, das Wählen eines Termins setzt dessen Untermasken (setzeUntermaskenAktuellerTermin);
    /// nach der Bestätigung bereitet der Termin das Löschen vor, die abhängigen Masken werden abgefragt und der Termin
    /// gelöscht. Die Nachfrage (MessageBox), die Sanduhr (Mouse) und das Fenster der abhängigen Masken gibt es ohne WPF
    /// nicht: der Test wählt über das ViewModel und ruft danach die Schritte, die loescheDaten nach dem Ja ausführt.
    /// </summary>
    public class TerminLoeschenTests
    {
        [Fact]
        public void VonZweiTerminenBleibtNachDemLoeschenDerAndere()
        {
            using (Testserver server = new Testserver())
            {
                string[] ergebnis = Testumgebung.erstelleClient<ClientTerminLoeschen>().loescheErstenTermin(server.adresse);

                Assert.Equal(new[] { "2025-03-10 2025-04-14", "0", "2025-04-14" }, ergebnis);
            }
        }
    }

    public class ClientTerminLoeschen : MarshalByRefObject
    {
        public string[] loescheErstenTermin(string adresse)
        {
            Signatur klinik = new Signatur("KLINIK1");
            Testumgebung.starteKlinik(adresse, klinik);
            PrismObjekte.eventAggregator = new EventAggregator();
            try
            {
                Testumgebung.speichereEinrichtungKlinik1();
                Stamm stamm = new Stamm(Stamm.holeNeuePatientennummer()) { nachname = "Neumann", vorname = "Nora", geburtsdatum = new DateTime(1980, 2, 3), versStatus2 = "" };
                Stamm.speicherePatient(stamm);
                // zwei ambulante Verläufe, gespeichert wie vom Datenblatt
                foreach (DateTime datum in new[] { new DateTime(2025, 3, 10), new DateTime(2025, 4, 14) })
                {
                    Verlauf neu = new Verlauf(datum, AuflistungenVerlauf.artUntersuchung.ambulant, klinik);
                    Verlauf.speichereVerlauf(Verlauf.ladeDatensatzBestehendEingabe(stamm, datum, neu.art, neu), null);
                }

                // die Suche zum Löschen: Patient und Termin gewählt wie in FrmPatientSucheTermin
                VmPatientSucheLoeschen suche = new VmPatientSucheLoeschen();
                suche.aktuellerPatient = suche.listePatienten.Single(p => p.stamm.patnummer == stamm.patnummer);
                string vorher = datenTermine(suche.aktuellerPatient.listeTermine);
                suche.aktuellerTermin = suche.aktuellerPatient.listeTermine.Single(t => t.untersuchungsDatum == new DateTime(2025, 3, 10));

                // nach dem Ja in loescheDaten (Termin ohne gewählte Untermaske)
                Termin termin = suche.aktuellerTermin;
                termin.bereiteLoeschenVor(stamm.patnummer);
                // ohne markierte Untermasken gibt AufrufAuswahlUntermasken.rufeFensterAuswahlMaskenAbhaengigAuf eine leere
                // Liste zurück, ohne ihr Fenster zu öffnen (das ohne WPF nicht lädt)
                int markiert = termin.lstDatenMarkiert.Count;
                termin.loescheTermin(stamm.patnummer, new BasisUntersuchungsdatenPatientListe());

                return new[] { vorher, markiert.ToString(), datenTermine(Termin.ladeAlleTermine(stamm.patnummer)) };
            }
            finally
            {
                PrismObjekte.eventAggregator = null;
                Testumgebung.trenne();
            }
        }

        private static string datenTermine(TerminListe termine)
        {
            return string.Join(" ", (termine ?? new TerminListe()).Select(t => t.untersuchungsDatum.ToString("yyyy-MM-dd")));
        }
    }
}
