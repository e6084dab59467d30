using System;
using System.Reflection;
using QuaroVio.Allgemein.Attribute;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Allgemein.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Allgemein.Strukturen.Kontextmenue;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Kontextmenue;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Proxy;
using QuaroVio.Proxy.Funktionen;

namespace QuaroVio.Mediator.ImportAbgleich
{
    /// <summary>
    /// Klasse dient für den Import von Patientendaten aus externen Quellen
    /// </summary>
    public class ImportAbgleichKISPVS : ImportAbgleichPatientGesamtBasis
    {
        protected override bool SollProtokolliertWerden { get { return true; } }
        protected override bool IstInternerImport { get { return true; } }
        protected override bool IstImportDPV { get { return false; } }
        protected override bool AngleichInsulintherapie { get { return ErmittleAbgleichInsulintherapie(); } }
        /// <summary>
        /// Read once when the object is built; it requires the signature to be present in the
        /// application properties, otherwise the cast yields null and the table check fails.
        /// </summary>
        private readonly Signatur _signatur = (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ImportAbgleichKISPVS()
            : base(AuflistungenPatiententransfer.artImport.kisPvs)
        {
        }

        /// <summary>
        /// Es wird geprüft, ob die Tabelle vorhanden ist.
        /// Falls nicht wird der Datenabgleich übersprungen
        /// </summary>
        /// <param name="t">Klasse, die geprüft werden muss</param>
        /// <returns></returns>
        private bool prufeObTabelleDa(Type t)
        {
            // Reads a static field by name; a class without "_bezeichnungTabelle" gives null here
            // and the following GetValue call throws.
            FieldInfo fieldInfo = t.GetField("_bezeichnungTabelle");

            // The import table is looked up as a .dbf file in the import folder of the signature;
            // a missing file means the class is skipped rather than imported.
            if (ServerStatisch.funktionenClient.dateiVorhanden("datenbank\\daten\\" + _signatur.HoleOrdnerSignatur() + "\\import\\" + (string)fieldInfo.GetValue(null) + ".dbf"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Es wird ermittelt, ob der Abgleich der Insulintherapie erfolgen soll
        /// </summary>
        private bool ErmittleAbgleichInsulintherapie()
        {
            // Settings are reloaded on every read of AngleichInsulintherapie, so a change to the
            // import type takes effect without a new instance.
            ImportEinstellungen ie = ImportEinstellungen.ladeDaten();

            // Insulin therapy is matched only for this one import type; every other setting
            // returns false.
            if (ie.artImport.artImport == AuflistungenImport.artImport.abjKisPvsInsulintherapie)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sensor data, own masks, photos, preventive medication, letter recipients and units are
        /// not taken over in this import; these overrides deliberately do nothing.
        /// </summary>
        protected override void abgleichSensordaten(Stamm stamm)
        {
            // Nur Dummy
        }

        protected override void abgleichEigeneMaske(Type t, Type typKlassenListe, object[] uebergabeListeDatenImport, Stamm stamm)
        {
            // Nur Dummy
        }

        protected override void abgleichFotodokumentation(Stamm stamm)
        {
            // Nur Dummy
        }

        protected override void abgleichMedikationPraeventiv(Stamm stamm)
        {
            // Nur Dummy
        }

        protected override void abgleichPost(StammListe lstStamm)
        {
            // Nur Dummy
        }

        protected override void importEinheitenAbgleich()
        {
            // Nur Dummy
        }

        /// <summary>
        /// Ausgabe Überschrift im Protokoll
        /// </summary>
        protected override void SchreibeUeberschriftProtokoll()
        {
            fuegeProtokollTextHinzu(SprachDateien.ladeZeichenKetten("wbImportPatientendaten"));
        }

        /// <summary>
        /// Es wird geprüft, ob eine Klasse mit einer Tabelle beim Import aus der Kontextmenüdatenbank
        /// ausgeschlossen werden muss
        /// </summary>
        /// <param name="t">Zu prüfende Klasse</param>
        /// <returns>true, wenn Klasse ausgeschlossen werden soll</returns>
        protected override bool PruefeAusschlussTabelle(Type t)
        {
            // Datensätze in Basalrate in Coding werden direkt aus der Datenbank gelesen (Spezialfall)
            if (t == typeof(Basalrate))
            {
                // Basal rate is excluded here because its records are read straight from the
                // database, not from the import table.
                return true;
            }

            // Classes whose table file is absent are excluded, so partial exports from the
            // external system do not stop the import.
            if (!prufeObTabelleDa(t))
            {
                return true;
            }

            return false;
        }
    }
}
