using System;
using System.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Client.DialogFenster.ViewModels.TerminAnlegen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Neuer Verlauf aus dem Zeitstrahl des Patienten (VmZeitstrahl.terminNeuAnlegen → AufrufTerminAnlegen →
    /// VmTerminAnlegenVerlauf mit der Art Undefiniert): die im Dialog gewählte Terminart wird die Art des Verlaufs, den
    /// das Datenblatt anlegt, zur Bearbeitung öffnet und speichert (Verlauf.speichereVerlauf); er kommt mit dieser Art
    /// wieder, wie das Datenblatt die Verläufe lädt (Verlauf.ladeAlleTermine).
    /// </summary>
    public class NeuerTerminTests
    {
        [Fact]
        public void NeuerVerlaufWirdMitDerImDialogGewaehltenArtGespeichert()
        {
            using (Testserver server = new Testserver())
            {
                string[] ergebnis = Testumgebung.erstelleClient<ClientNeuerTermin>().legeVerlaufAnUndLadeIhn(server.adresse);

                Assert.Equal(new[] { "True", "stationaer", "stationaer" }, ergebnis);
            }
        }
    }

    public class ClientNeuerTermin : MarshalByRefObject
    {
        public string[] legeVerlaufAnUndLadeIhn(string adresse)
        {
            Signatur klinik = new Signatur("KLINIK1");
            Testumgebung.starteKlinik(adresse, klinik);
            try
            {
                Testumgebung.speichereEinrichtungKlinik1();
                Stamm stamm = new Stamm(Stamm.holeNeuePatientennummer()) { nachname = "Neumann", vorname = "Nora", geburtsdatum = new DateTime(1980, 2, 3), versStatus2 = "" };
                Stamm.speicherePatient(stamm);
                DateTime datum = new DateTime(2025, 3, 10);

                // der Dialog des Zeitstrahls: der Anwender wählt stationär und legt an
                VmTerminAnlegenVerlauf dialog = new VmTerminAnlegenVerlauf(datum, AuflistungenVerlauf.artUntersuchung.Undefiniert, stamm.erstelleStrukturStammdaten(),
                                                                           new TerminListe(), AuflistungenZeitstrahl.ArtUntersuchungNeuAnlegen.alle);
                dialog.terminArtVerlauf = dialog.lstArtVerlaufsuntersuchung.First(a => a.speicherWert == TerminArt.SPEICHERWERTSTATIONAER);
                dialog.kommandoAnlegen.Execute(null);

                // das Datenblatt: der neue Verlauf mit der Art aus dem Dialog (fuegeNeuenVerlaufHinzu), zur Bearbeitung geöffnet
                // (vorbereitungenAufrufVerlauf → ladeDatensatzBestehendEingabe) und gespeichert wie in speichereVerlaufsdaten
                Verlauf neu = new Verlauf(datum, dialog.artUntersuchung, klinik);
                Verlauf.speichereVerlauf(Verlauf.ladeDatensatzBestehendEingabe(stamm, datum, neu.art, neu), null);

                Verlauf geladen = Verlauf.ladeAlleTermine(stamm.patnummer).holeVerlauf(datum);
                return new[] { dialog.dialogErgebnis.ToString(), dialog.artUntersuchung.ToString(), geladen == null ? "null" : geladen.art.ToString() };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }
    }
}
