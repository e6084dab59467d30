using System;
using System.Collections.Generic;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Datenbank.AuswahlOptionen.Klassen.PostgreSQL;
using QuaroVio.Proxy.Funktionen;
using QuaroVio.Server.Allgemein.Hilfsobjekte;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Auswahl der Insulinarten je Anzeigemodus (018), Überspringen des Identity-Schritts der Migration (022)
    /// und der Start des Update-Dienstes ohne installierten Dienst (029).
    /// </summary>
    public class Issue73AuswahlOptionenTests
    {
        /// <summary>
        /// Der Modus "ohne Basalrate" lässt die Basalrate (Insulin für die Pumpe) weg und behält die Basalinsuline.
        /// </summary>
        [Fact]
        public void ModusOhneBasalrateLaesstNurDieBasalrateWeg()
        {
            InsulinArtListe liste = InsulinArt.ladeListe(AuflistungenInsulinTherapie.artDarstellungInsulinpraeparat.aenderungUnter1_NoBasalrate, false);

            Assert.DoesNotContain(liste, x => x.artInsulinpraeparat == AuflistungenInsulinTherapie.artInsulinPraeparat.basalrate);
            Assert.Contains(liste, x => x.artInsulinpraeparat == AuflistungenInsulinTherapie.artInsulinPraeparat.basal);
            Assert.Contains(liste, x => x.artInsulinpraeparat == AuflistungenInsulinTherapie.artInsulinPraeparat.bolus);
        }

        /// <summary>
        /// Ein Datenbestand, der zur Inhaltsinitialisierung markiert ist, überspringt den nicht markierten
        /// Identity-Schritt: er öffnet keine Verbindung zu dessen Datenbank.
        /// </summary>
        [Fact]
        public void IdentitySchrittUeberspringtDatenbestandMitInhaltsinitialisierung()
        {
            var schritt = new MigrationDatenSchritteAuswahlOptionIdentity
            {
                durchfuehrungInhaltInitialisieren = false,
                listeTabellenIdentitySchluessel = new List<(string tabelle, string primaerschluesselFeld)> { ("dpv_patient.diabetik", "pat_nr") },
                listeSignaturenMigration = new List<(Signatur signatur, bool signaturInhaltInitialisieren)> { (new Signatur("KLINIK1"), true) }
            };

            Assert.Null(Record.Exception(() => schritt.fuehreSchrittAusDatenbank(string.Empty, new Datenbankzugriff("postgres", 5432, "postgres", "127.0.0.1"))));
        }

        /// <summary>
        /// Ist der Update-Dienst nicht da, meldet der Client, dass die Aktualisierung nicht möglich ist, und
        /// VmClientUpdate schließt mit dem Ergebnis false, statt mit der Ausnahme der Statusabfrage abzubrechen.
        /// </summary>
        [Fact]
        public void UpdateOhneInstalliertenDienstEndetMitMeldung()
        {
            bool gestartet = true;
            Assert.Null(Record.Exception(() => gestartet = new UpdateClient().starteUpdateUeberPipe()));
            Assert.False(gestartet);
        }
    }
}
