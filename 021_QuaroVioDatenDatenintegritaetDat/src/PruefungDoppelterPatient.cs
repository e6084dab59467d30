/*
 * Finds patient numbers whose master data appears more than once and merges the identical master
 * records one patient at a time. Finding uses the single-procedure base class with the method name
 * below. Cleanup needs no preparation and hands the patient number to
 * `ZusammenfuehrenDoppelteStammdatensaetze`. That helper's result decides between Abbruch and
 * Erfolg, and any exception gives Fehler.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Mediator.Zusammenfuehren;
using System;
using System.Xml.Linq;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class PruefungDoppelterPatient : PruefungEinDatenzugriffBasis
    {
        protected override string WoerterbucheintragZwischenueberschrift
        {
            get { return "wbDatenintegritaetProtokollDoppeltePatientennummern"; }
        }

        protected override string BezeichnungMethode
        {
            // Name of the procedure method that the base class's LadeXML calls to fetch the
            // duplicates.
            get { return "ermittledoppeltedatensaetzediabetik"; }
        }

        public override bool SollProtokollErstelltWerden
        {
            get { return true; }
        }

        protected override DatenintegritaetDatensatzBasis ErstelleDatensatz(XElement xelement)
        {
            return new DatenintegritaetDoppeltePatientennummer(xelement);
        }

        /// <summary>
        /// Nothing to prepare, because each patient is merged only from its own patient number.
        /// </summary>
        protected override void BereiteBereinigungVor(DatenintegritaetPatientListe lstSelektiertePatienten)
        {
        }

        /// <summary>
        /// Cancel returns Abbruch and writes only the cancel note, not the merge protocol.
        /// </summary>
        protected override AuflistungenDatenintegritaet.Erfolgsmeldung BereinigeDaten(DatenintegritaetPatient patient)
        {
            AuflistungenDatenintegritaet.Erfolgsmeldung erfolgsmeldung = AuflistungenDatenintegritaet.Erfolgsmeldung.Unbekannt;

            try
            {
                // The helper is created inside the try block, so a failure while constructing it
                // is also reported as Fehler.
                ZusammenfuehrenDoppelteStammdatensaetze zusammenfuehren = new ZusammenfuehrenDoppelteStammdatensaetze();
                if (zusammenfuehren.FuehreIdentischeStammdatenZusammen(patient.Patientennummer) == AuflistungenEingabemasken.speichernAbbruch.abbrechen)
                {
                    fuegeProtokollBereinigungTextHinzu(SprachDateien.ladeZeichenKetten("wbAbbruch"));
                    return AuflistungenDatenintegritaet.Erfolgsmeldung.Abbruch;
                }

                // On success the protocol gets a heading line first and then the helper's merge
                // protocol.
                fuegeProtokollBereinigungTextHinzu(SprachDateien.ladeZeichenKetten("wbDatenintegritaetBereinigungProtokollDoppeltePatientennummern"));
                fuegeProtokollBereinigungTextHinzu(zusammenfuehren.HoleProtokoll());
                erfolgsmeldung = AuflistungenDatenintegritaet.Erfolgsmeldung.Erfolg;
            }
            catch (Exception ex)
            {
                // The exception is shown to the user, and the patient is counted as Fehler.
                Fehlermeldungen.meldungNormal(ex);
                erfolgsmeldung = AuflistungenDatenintegritaet.Erfolgsmeldung.Fehler;
            }

            return erfolgsmeldung;
        }
    }
}
