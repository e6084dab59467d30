/*
 * Finds dates on which examination data exists but no course (Verlauf) record does, and creates
 * the missing records. The "verlauf" table itself is excluded from the checked tables. Cleanup
 * needs no preparation and runs per patient. One new record is created and saved for each distinct
 * date, using the installation signature from the application properties. A protocol line is
 * written for each date. An exception stops the patient with Fehler, and records saved before it
 * remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class PruefungFehlenderVerlaufsdatensatz : PruefungTabellenBasis
    {
        protected override List<string> lstTabellenAusschluss
        {
            // "verlauf" is excluded because it is the table this check fills, not one it checks.
            get { return new List<string>() { "cgmsmesswert", "verlauf", "medi_praev" }; }
        }

        protected override List<string> lstTabellenEinschluss
        {
            get { return new List<string>() { "basalb", "basale" }; }
        }

        protected override string WoerterbucheintragZwischenueberschrift
        {
            get { return "wbDatenintegritaetProtokollFehlenderVerlauf"; }
        }

        protected override string BezeichnungMethode
        {
            get { return "ermittleFehlenderVerlaufsdatensatz"; }
        }

        public override bool SollProtokollErstelltWerden
        {
            get { return true; }
        }

        protected override DatenintegritaetDatensatzBasis ErstelleDatensatz(XElement xelement)
        {
            // `_tabelle` supplies the table the current record came from.
            return new DatenintegritaetDatensatzFehlenderVerlaufsdatensatz(_tabelle, xelement);
        }

        protected override void BereiteBereinigungVor(DatenintegritaetPatientListe lstSelektiertePatienten)
        {
        }

        protected override AuflistungenDatenintegritaet.Erfolgsmeldung BereinigeDaten(DatenintegritaetPatient patient)
        {
            AuflistungenDatenintegritaet.Erfolgsmeldung erfolgsmeldung = AuflistungenDatenintegritaet.Erfolgsmeldung.Unbekannt;

            try
            {
                Signatur signatur = (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];

                // Records are grouped by date only. For example, records from two tables on the
                // same date create one course record.
                foreach (DatenintegritaetDatensatzFehlenderVerlaufsdatensatz datensatz in patient.ListeDatensaetze.GroupBy(x => ((DatenintegritaetDatensatzFehlenderVerlaufsdatensatz)x).Datum).Select(group => group.First()).ToList())
                {
                    // The record's date is passed as both date arguments, with the untermaske
                    // examination type. The second argument to speichereVerlauf is null.
                    Verlauf.speichereVerlauf(Verlauf.erstelleNeuesVerlaufsobjektWeitereUntersuchungen(patient.Stammdaten, datensatz.Datum, datensatz.Datum, AuflistungenVerlauf.artUntersuchung.untermaske, signatur), null);
                    fuegeProtokollBereinigungTextHinzu(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbDatenintegritaetBereinigungProtokollFehlenderVerlauf", new object[] { Umrechner.dateTimeToString(datensatz.Datum) }));
                }

                // Reached only when every date was saved without an exception.
                erfolgsmeldung = AuflistungenDatenintegritaet.Erfolgsmeldung.Erfolg;
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                erfolgsmeldung = AuflistungenDatenintegritaet.Erfolgsmeldung.Fehler;
            }

            return erfolgsmeldung;
        }
    }
}
