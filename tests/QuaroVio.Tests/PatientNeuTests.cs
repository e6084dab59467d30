using System;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Neuer Patient (Menü Patient neu, VmHauptfenster.legePatientNeuAn → Datenblatt → Speichern): eine neue Nummer vom
    /// Server, der leere Stamm mit dieser Nummer über Stamm.speicherePatient gespeichert und wie von der Suche
    /// (Stamm.ladePatient mit Sperre) wieder gelesen; der Server läuft mit seiner Konfiguration auf einem eigenen Port.
    /// </summary>
    public class PatientNeuTests
    {
        [Fact]
        public void NeuerPatientBekommtNeueNummerUndWirdGespeichertWiederGelesen()
        {
            using (Testserver server = new Testserver())
            {
                // der Client in einem eigenen Bereich: Anwendung, Wörterbuch und Serververbindung sind dort statisch
                string[] ergebnis = Testumgebung.erstelleClient<ClientPatientNeu>().legePatientNeuAnUndLadeIhn(server.adresse);

                int nummer = int.Parse(ergebnis[0]);
                Assert.True(nummer > 0);
                Assert.Equal("False", ergebnis[1]);                                  // vor dem Speichern gibt es ihn nicht
                Assert.Equal(nummer + " Neumann, Nora KLINIK1 gesperrt=False", ergebnis[2]);
                Assert.Equal((nummer + 1).ToString(), ergebnis[3]);                 // die Nummer wird nicht noch einmal vergeben
            }
        }
    }

    /// <summary>
    /// Client ohne Oberfläche: Anwendung mit Wörterbuch und den Eigenschaften, die der Start setzt, dann der Weg des
    /// neuen Patienten durch die Datenklassen
    /// </summary>
    public class ClientPatientNeu : MarshalByRefObject
    {
        public string[] legePatientNeuAnUndLadeIhn(string adresse)
        {
            Signatur klinik = new Signatur("KLINIK1");
            Testumgebung.starteKlinik(adresse, klinik);
            try
            {

                // wie VmHauptfenster.legePatientNeuAn und das Speichern der Stammdaten im Datenblatt
                int nummer = Stamm.holeNeuePatientennummer();
                bool vorher = Stamm.istDatensatzVorhanden(nummer);
                // Statusergänzung leer wie nach dem Einlesen einer Versichertenkarte: ein nie gesetztes Textfeld lädt erst,
                // wenn der Ersatz der Datenkomponente es leer statt null beantwortet
                Stamm neu = new Stamm(nummer) { nachname = "Neumann", vorname = "Nora", geburtsdatum = new DateTime(1980, 2, 3), versStatus2 = "" };
                Stamm.speicherePatient(neu);

                // wie VmPatientSuche den gefundenen Patienten öffnet
                Stamm geladen = Stamm.ladePatient(nummer, out bool gesperrt);
                geladen?.entsperrePatient();
                int naechste = Stamm.holeNeuePatientennummer();
                return new[] { nummer.ToString(), vorher.ToString(),
                               geladen == null ? "null" : geladen.patnummer + " " + geladen.nachname + ", " + geladen.vorname + " " + geladen.signatur + " gesperrt=" + gesperrt,
                               naechste.ToString() };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }
    }
}
