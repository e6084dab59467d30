/*
 * Checks the standard rows of a fresh data folder. Each test starts a Testserver, creates
 * ClientStandardzeilen with Testumgebung.erstelleClient and passes the server address. The client
 * method connects first, works through the same data classes the application uses and returns
 * plain strings; its finally block always calls Testumgebung.trenne.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Konstanten;
using QuaroVio.Proxy;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Ein neuer Datenordner (Signatur KLINIK1) hat die Standardzeilen der Installation: die Einheitendefinitionen
    /// (Neu wie VmAuswahlEinheitendefinition), die Felder des Zusammenfassungsprofils 1 (wie ZusammenfassungAuswahl) und den
    /// Lizenzvertrag mit dem Installationsdatum der Datenwurzel (wie App.waehleSignatur und pruefeLizenz).
    /// </summary>
    public class StandardzeilenTests
    {
        [Fact]
        public void EinheitendefinitionNeuAusDerStandarddefinition()
        {
            using (Testserver server = new Testserver())
            {
                // ergebnis holds the date of today's definition, the count after saving, the
                // standard HbA1c unit and the HbA1c unit at index 0 after saving.
                string[] ergebnis = Testumgebung.erstelleClient<ClientStandardzeilen>().legeEinheitendefinitionAn(server.adresse);

                Assert.Equal(Sonstige.DATUMSTANDARDEINHEIT.ToString("d"), ergebnis[0]);   // passendeEinheitendefinition(heute)
                Assert.Equal("2", ergebnis[1]);                                           // danach zwei Definitionen
                Assert.Equal(ergebnis[2], ergebnis[3]);                                   // die neue mit der Einheit des HbA1c der Standarddefinition
                Assert.NotEqual(string.Empty, ergebnis[2]);
            }
        }

        [Fact]
        public void ZusammenfassungProfil1JeBesuchEineZeile()
        {
            using (Testserver server = new Testserver())
            {
                // zeilen[0] holds the field count; each further row holds one visit's values for
                // keys 47 and 54.
                string[][] zeilen = Testumgebung.erstelleClient<ClientStandardzeilen>().ladeZusammenfassungProfil1(server.adresse);

                Assert.Equal(new[] { "13" }, zeilen[0]);                                   // Spalten: Datum und 12 Felder
                Assert.Equal(2, zeilen.Length - 1);
                Assert.Equal(new[] { "172.0", "7.90" }, zeilen[1]);                        // Größe (Schlüssel 47) und HbA1c-SDS (54) im Format des Felds
                // The second visit has no hbasds, so its HbA1c-SDS cell is empty.
                Assert.Equal(new[] { "173.5", "" }, zeilen[2]);
            }
        }

        [Fact]
        public void WeitereSignaturBehaeltInstallationsdatum()
        {
            using (Testserver server = new Testserver())
            {
                // An installation date ten days back cannot be mistaken for a date written today.
                string[] ergebnis = Testumgebung.erstelleClient<ClientStandardzeilen>().meldeWeitereSignaturAn(server.adresse, DateTime.Today.AddDays(-10));

                // The installation date carries over to KLINIK2, while the consent reads False
                // there although true was saved under the demo signature.
                Assert.Equal(new[] { DateTime.Today.AddDays(-10).ToString("d"), "False" }, ergebnis);
            }
        }
    }

    /// <summary>
    /// Client ohne Oberfläche in eigenem Bereich: Anwendung mit Wörterbuch, Verbindung zum Server
    /// </summary>
    public class ClientStandardzeilen : MarshalByRefObject
    {
        /// <summary>
        /// The signature property is set before Testumgebung.verbinde, and the unit definitions are
        /// loaded only after connecting, because loading goes through the server.
        /// </summary>
        private static Application verbinde(string adresse, Signatur signatur)
        {
            Application anwendung = Testumgebung.starteAnwendung();
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung] = signatur;
            Testumgebung.verbinde(adresse, signatur);
            // wie App beim Start
            anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition] = Einheitendefinition.ladeEinheitendefinitionen();
            return anwendung;
        }

        public string[] legeEinheitendefinitionAn(string adresse)
        {
            Application anwendung = verbinde(adresse, new Signatur("KLINIK1"));
            try
            {
                EinheitendefinitionListe liste = (EinheitendefinitionListe)anwendung.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition];
                // In a fresh folder only the standard definition exists, so it is the one valid
                // today.
                Einheitendefinition standard = liste.passendeEinheitendefinition(DateTime.Today);
                string datumStandard = standard.datumEinheitendefinition.ToString("d");
                string einheitStandard = standard.hba1cParameter.einheit;

                // wie VmAuswahlEinheitendefinition "neu" und das Speichern der Maske
                Einheitendefinition neu = Einheitendefinition.erstelleNeueEinheitendefinition(liste.holeAktuellstesDatum());
                // Saves the new definition; it is then reloaded from the server instead of being
                // read from the application property, which still holds the old list.
                Einheitendefinition.speichereEinheitendefinition(neu);
                EinheitendefinitionListe danach = Einheitendefinition.ladeEinheitendefinitionen();
                return new[] { datumStandard, danach.Count.ToString(), einheitStandard, danach[0].hba1cParameter.einheit };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        public string[][] ladeZusammenfassungProfil1(string adresse)
        {
            // The returned application is not needed here; connecting sets up the client that the
            // data classes use.
            verbinde(adresse, new Signatur("KLINIK1"));
            try
            {
                // First visit with height 172 and HbA1c-SDS 7.9; the second visit has height 173.5
                // only.
                speichereBesuch("<verlauf><pat_nr>4711</pat_nr><auf_dat>2024-01-15T00:00:00</auf_dat><art>A</art><gros>172</gros><hbasds>7.9</hbasds></verlauf>", new DateTime(2024, 1, 15));
                speichereBesuch("<verlauf><pat_nr>4711</pat_nr><auf_dat>2024-05-06T00:00:00</auf_dat><art>S</art><gros>173.5</gros></verlauf>", new DateTime(2024, 5, 6));

                // die Felder des Profils 1 aus den Standardzeilen und je Besuch eine Zeile, wie ZusammenfassungAuswahl sie lädt
                struktZusammenfassung art = new struktZusammenfassung { artAusgabe = AuflistungenZusammenfassung.zusammenfassungArtAusgabe.komplett, profil = 1 };
                ZusammenfassungFeldVFPListe felder = ZusammenfassungFeldVFP.ladeFelder(art.profil);
                felder.fuegeDatumHinzu();
                // After the date column is added, sorting by position puts the fields in column
                // order, so the indexes from FindIndex below match the row cells.
                felder.sortierePosition();
                ZusammenfassungElementListeListe daten = ZusammenfassungElement.ladeDatenZusammenfassungProfil(new Stamm(4711), ZusammenfassungUeberschrift.ladeUeberschriften(art, felder), art, felder);

                // Example: if key 47 is at index 3, its value is in cell 7, after the separator in
                // cell 6. The comma replacement below keeps the values independent of the decimal
                // separator.
                int spalte47 = felder.FindIndex(x => x.zusammenfassungSchluessel == 47), spalte54 = felder.FindIndex(x => x.zusammenfassungSchluessel == 54);
                // je Feld ein Trenner vor dem Wert
                return new[] { new[] { felder.Count.ToString() } }
                       .Concat(daten.Select(zeile => new[] { zeile[2 * spalte47 + 1].wert, zeile[2 * spalte54 + 1].wert }.Select(x => x.Replace(',', '.')).ToArray()))
                       .ToArray();
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        public string[] meldeWeitereSignaturAn(string adresse, DateTime installation)
        {
            // die Demo-Installation (Datenwurzel) mit ihrem Lizenzvertrag
            verbinde(adresse, Signatur.ErstelleDemoSignatur());
            try
            {
                // The licence contract is saved while the demo signature is active.
                Lizenzvertrag.speichereDatensatz(new Lizenzvertrag { datumInstallation = installation, zustimmung = true });

                // wie App.waehleSignatur mit einer weiteren Einrichtung
                ServerStatisch.funktionenClient.setzePfadSignatur(new Signatur("KLINIK2"));
                // Read after switching to KLINIK2, to see what a further signature gets.
                Lizenzvertrag lizenz = Lizenzvertrag.holeLizenzvertrag();
                // A missing installation date yields null in place of a date string.
                return new[] { lizenz.datumInstallation?.ToString("d"), lizenz.zustimmung.ToString() };
            }
            finally
            {
                Testumgebung.trenne();
            }
        }

        private static void speichereBesuch(string datensatz, DateTime datum)
        {
            // Saves the visit row in table verlauf for patient 4711 under the visit date.
            Testumgebung.speichere("verlauf", 4711, datum, datensatz);
        }
    }
}
