using System;
using QuaroVio.Allgemein.Attribute;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Allgemein.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Allgemein.Strukturen.Kontextmenue;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Kontextmenue;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;
using QuaroVio.Proxy.Funktionen;

namespace QuaroVio.Mediator.ImportAbgleich
{
    /// <summary>
    /// Klasse dient für den Import von Patientendaten im Patiententransfer der DPV
    /// </summary>
    public class ImportAbgleichPatiententransfer : ImportAbgleichPatientGesamtBasis
    {
        protected override bool SollProtokolliertWerden { get { return true; } }
        protected override bool IstInternerImport { get { return false; } }
        protected override bool IstImportDPV { get { return true; } }
        protected override bool AngleichInsulintherapie { get { return true; } }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ImportAbgleichPatiententransfer()
            : base(AuflistungenPatiententransfer.artImport.patiententransfer)
        {
        }

        protected override void abgleichSensordaten(Stamm stamm)
        {
            // Sensor data is matched under the patient's existing number, unlike the merge of
            // duplicate patients, which uses the new number.
            gleicheSensordatenAb(stamm, stamm.patnummer);
        }

        /// <summary>
        /// No own masks are transferred in the patient transfer; the empty body is intentional.
        /// </summary>
        protected override void abgleichEigeneMaske(Type t, Type typKlassenListe, object[] uebergabeListeDatenImport, Stamm stamm)
        {
        }

        protected override void abgleichFotodokumentation(Stamm stamm)
        {
            gleicheFotodokumentationAb(stamm);
        }

        protected override void abgleichMedikationPraeventiv(Stamm stamm)
        {
            gleicheMedikationPraeventativAb(stamm);
        }

        /// <summary>
        /// Es werden die Post-Empfänger angeglichen. Die Personen werden im Benutzerkonto in DPVKIS zugeordnet.
        /// Hier wird die Zuordnung notwendig, weil DPVKis diese nicht vornehmen kann
        /// </summary>
        /// <param name="lstStamm">Liste aller Patienten für Post</param>
        protected override void abgleichPost(StammListe lstStamm)
        {
            // Relatives of all patients are matched in one pass over the whole list, because the
            // recipient assignment cannot be made on the sending side.
            GleicheVerwandteAllerPatientenAb(lstStamm);
        }

        protected override void importEinheitenAbgleich()
        {
            // Unit conversion runs as a server procedure over the data path, using the field list
            // built from the unit conversion context menu.
            AufrufProzedur.rufeProzedurAuf("transfer", "abgleichEinheiten", _pfadMitDaten, Kontextmenue.ladeKontextMenueUmrechnungEinheit().erstelleListeFelderUmrechnungPatiententransfer());
        }

        /// <summary>
        /// Ausgabe Überschrift im Protokoll
        /// </summary>
        protected override void SchreibeUeberschriftProtokoll()
        {
        }

        /// <summary>
        /// Es wird geprüft, ob eine Klasse mit einer Tabelle beim Import aus der Kontextmenüdatenbank
        /// ausgeschlossen werden muss
        /// </summary>
        /// <param name="t">Zu prüfende Klasse</param>
        /// <returns>true, wenn Klasse ausgeschlossen werden soll</returns>
        protected override bool PruefeAusschlussTabelle(Type t)
        {
            // Every table is imported in the transfer; no class is excluded.
            return false;
        }
    }
}
