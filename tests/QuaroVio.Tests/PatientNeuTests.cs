using System;
using Prism.Events;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.Patient.ViewModels;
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

        /// <summary>
        /// Bearbeiten des Kostenträgers in den Stammdaten, während ein anderer Anwender ihn gesperrt hat (VmStammdaten
        /// zeigt die Sperre statt der Eingabe); speichert danach jemand anderswo (Kostenträgerübersicht, VmKostentraeger) einen
        /// anderen Kostenträger, behält der Patient seinen.
        /// </summary>
        [Fact]
        public void GesperrterKostentraegerBleibtNachFremderAktualisierung()
        {
            using (Testserver server = new Testserver())
            {
                Assert.Equal("1 AOK", Testumgebung.erstelleClient<ClientPatientNeu>().bearbeiteGesperrtenKostentraeger(server.adresse));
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

        public string bearbeiteGesperrtenKostentraeger(string adresse)
        {
            Signatur klinik = new Signatur("KLINIK1");
            Testumgebung.starteKlinik(adresse, klinik);
            PrismObjekte.eventAggregator = new EventAggregator();
            try
            {
                Testumgebung.speichereEinrichtungKlinik1();
                Testumgebung.speichere("kostentraeger", 0, null, "<kosttraeg><k_id>1</k_id><k_name>AOK</k_name></kosttraeg><kosttraeg><k_id>2</k_id><k_name>TK</k_name></kosttraeg>");
                Stamm patient = new Stamm(Stamm.holeNeuePatientennummer())
                                {
                                    nachname = "Kasse", vorname = "Karl", geburtsdatum = new DateTime(1970, 1, 2), versStatus2 = "", kostentraeger = Kostentraeger.ladeKostentraeger(1)
                                };
                Stamm.speicherePatient(patient);
                Stamm stamm = Stamm.ladePatient(patient.patnummer);

                // ein anderer Anwender (eigene Verbindung) bearbeitet den Kostenträger und sperrt ihn
                Kostentraeger.ladeKostentraeger(1, out bool _);
                Testumgebung.verbinde(adresse, klinik);

                // die Stammdaten des Datenblatts: Kostenträger bearbeiten
                VmStammdaten stammdaten = new VmStammdaten(stamm, new VmDatenblatt { stamm = stamm });
                stammdaten.kommandoKostentraegerBearbeiten.Execute(null);

                // anderswo wird Kostenträger 2 gespeichert (VmKostentraeger.datenSpeichern)
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<KostentraegerAktualisierung>>().Publish(new KostentraegerAktualisierung { kostentraegerAuswahl = Kostentraeger.ladeKostentraeger(2) });

                return stamm.kostentraeger.kostentraegerId + " " + stamm.kostentraeger.kostentraegerName;
            }
            finally
            {
                Testumgebung.trenne();
            }
        }
    }
}
