using System;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Verlaufsmaske (FrmVerlauf, DataContext VmVerlauf): Gewicht und Blutdruck, in die Felder des Verlaufs des ViewModels
    /// (verlauf.gewicht, verlauf.blutdruckSystolisch, verlauf.blutdruckDiastolisch) eingegeben, speichert das Datenblatt
    /// über Verlauf.speichereVerlauf und liest sie beim nächsten Aufruf über Verlauf.ladeDatensatzEingabe wieder
    /// (VmDatenblatt.speichereVerlaufsdaten, ladeDatenVerlaufAusDB); der Server läuft mit eigenem Datenordner.
    /// </summary>
    public class VerlaufEingabeTests
    {
        [Fact]
        public void GewichtUndBlutdruckDesBesuchsWerdenGespeichertUndWiederGelesen()
        {
            using (Testserver server = new Testserver())
            {
                string ergebnis = Testumgebung.erstelleClient<ClientVerlaufEingabe>().speichereBesuchUndLadeIhn(server.adresse);

                Assert.Equal("82.5 135/85", ergebnis);
            }
        }
    }

    /// <summary>
    /// Client ohne Oberfläche: ein Patient, ein ambulanter Besuch wie im Datenblatt angelegt, gespeichert und wieder geladen
    /// </summary>
    public class ClientVerlaufEingabe : MarshalByRefObject
    {
        public string speichereBesuchUndLadeIhn(string adresse)
        {
            Signatur klinik = new Signatur("KLINIK1");
            Testumgebung.starteKlinik(adresse, klinik);
            try
            {
                Testumgebung.speichereEinrichtungKlinik1();
                Stamm stamm = new Stamm(Stamm.holeNeuePatientennummer()) { nachname = "Verlauf", vorname = "Vera", geburtsdatum = new DateTime(1975, 6, 7), versStatus2 = "" };
                Stamm.speicherePatient(stamm);

                DateTime besuch = new DateTime(2025, 4, 14);
                Verlauf verlauf = Verlauf.erstelleNeuesVerlaufsobjektWeitereUntersuchungen(stamm, besuch, besuch, AuflistungenVerlauf.artUntersuchung.ambulant, klinik);
                // die Eingaben der Maske in den Verlauf des ViewModels
                verlauf.gewicht = 82.5;
                verlauf.blutdruckSystolisch = 135;
                verlauf.blutdruckDiastolisch = 85;
                Verlauf.speichereVerlauf(verlauf, null);

                Verlauf geladen = Verlauf.ladeDatensatzEingabe(stamm, besuch, AuflistungenVerlauf.artUntersuchung.ambulant, klinik, verlauf);
                return geladen.gewicht.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + geladen.blutdruckSystolisch + "/" + geladen.blutdruckDiastolisch;
            }
            finally
            {
                Testumgebung.trenne();
            }
        }
    }
}
