using System;
using System.Collections.Generic;
using QuaroVio.Allgemein.Attribute;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Allgemein.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Importstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Kontextmenue;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;

namespace QuaroVio.Mediator.ImportAbgleich
{
    /// <summary>
    /// Klasse dient für das Zusammenspielen von Patientendaten bei mehrfach angelegten Patientennummern
    /// </summary>
    public class ImportAbgleichZusammenfuehrenPatient : ImportAbgleichPatientGesamtBasis
    {
        protected override bool SollProtokolliertWerden { get { return false; } }
        protected override bool IstInternerImport { get { return true; } }
        protected override bool IstImportDPV { get { return true; } }
        protected override bool AngleichInsulintherapie { get { return true; } }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ImportAbgleichZusammenfuehrenPatient()
            : base(AuflistungenPatiententransfer.artImport.zusammenspielen)
        {
        }

        /// <summary>
        /// Unit matching for blood glucose, ketones and blood pressure is not needed when merging
        /// existing patients.
        /// </summary>
        protected override void importEinheitenAbgleich()
        {
            // Dieses Modul, um die Einheiten Blutzucker, Ketone und Blutdruck anzugleichen sind
            // im Original im Patiententransfer nicht enthalten
        }

        /// <summary>
        /// Es wird geprüft, ob eine Klasse mit einer Tabelle beim Import aus der Kontextmenüdatenbank
        /// ausgeschlossen werden muss
        /// </summary>
        /// <param name="t">Zu prüfende Klasse</param>
        /// <returns>true, wenn Klasse ausgeschlossen werden soll</returns>
        protected override bool PruefeAusschlussTabelle(Type t)
        {
            return false;
        }

        protected override void abgleichSensordaten(Stamm stamm)
        {
            // Sensor data is moved under the new patient number, because merged patients take on
            // the number of the kept patient.
            gleicheSensordatenAb(stamm, stamm.neuePatientennummer);
        }

        protected override void abgleichMedikationPraeventiv(Stamm stamm)
        {
            gleicheMedikationPraeventativAb(stamm);
        }

        protected override void abgleichEigeneMaske(Type t, Type typKlassenListe, object[] uebergabeListeDatenImport, Stamm stamm)
        {
            // Each loaded record is matched and then saved one by one; saving must follow matching
            // for the same record.
            IEnumerable<BasisUntersuchungsdatenPatient> untersuchungsdatensaetze = LadeListeDatensaetze(typKlassenListe, t, uebergabeListeDatenImport);

            foreach (var untersuchungsdatensatz in untersuchungsdatensaetze)
            {
                abgleichUntersuchungsdatensaetze(t, typKlassenListe, untersuchungsdatensatz, stamm);
                speichereUntersuchungsdatensaetze(t, typKlassenListe, untersuchungsdatensatz, stamm);
            }
        }

        protected override void abgleichPost(StammListe lstStamm)
        {
            // Letter recipients of all merged patients are matched together over the list.
            GleicheVerwandteAllerPatientenAb(lstStamm);
        }

        protected override void abgleichFotodokumentation(Stamm stamm)
        {
            gleicheFotodokumentationAb(stamm);
        }

        /// <summary>
        /// Ausgabe Überschrift im Protokoll
        /// </summary>
        protected override void SchreibeUeberschriftProtokoll()
        {
            fuegeProtokollTextHinzu(SprachDateien.ladeZeichenKetten("wbImportPatientendaten"));
        }
    }
}
