/*
 * Finds examinations dated after the patient's day of death and lets the user correct the death
 * date, the examination dates, or both. The abstract base provides the checked tables and two
 * helpers. One builds a map of each distinct examination date to itself. The other saves the
 * master record first and then moves every date whose mapped value differs in each affected table.
 * The derived class feeds the map, the stored death date and the appointments to a correction
 * dialog, then applies the dialog's death date, edited map and protocol text.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Mediator.Kommandos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    /// <summary>
    /// Shared base for checks that correct examination dates. The map used here is keyed by
    /// original date, and its value is the date to move to.
    /// </summary>
    public abstract class PruefungUntersuchungsdatumBasis : PruefungTabellenBasis
    {
        protected override List<string> lstTabellenAusschluss
        {
            get { return new List<string>() { "cgmsmesswert", "medi_praev" }; }
        }

        protected override List<string> lstTabellenEinschluss
        {
            get { return new List<string>() { "basalb", "basale" }; }
        }

        /// <summary>
        /// Keys are distinct dates inserted in ascending order, so Add never sees a duplicate. For
        /// example, records on days 3, 3 and 7 give {3→3, 7→7}.
        /// </summary>
        protected Dictionary<DateTime, DateTime> erstelleDictionaryFuerBereinigung(DatenintegritaetDatensatzListe lstDatensaetze)
        {
            Dictionary<DateTime, DateTime> dictErgebnis = new Dictionary<DateTime, DateTime>();

            foreach (DateTime datum in (from x in lstDatensaetze.Select(x => ((DatenintegritaetDatensatzUntersuchungsdatumBasis)x).Datum).Distinct()
                                        orderby x
                                        select x).ToList())
            {
                dictErgebnis.Add(datum, datum);
            }

            return dictErgebnis;
        }

        /// <summary>
        /// Entries whose value equals the key are skipped. For example, {7→5} moves every listed
        /// record dated day 7 to day 5 within that record's own table.
        /// </summary>
        protected void speichereBereinigteDaten(Stamm stamm, Dictionary<DateTime, DateTime> dictErgebnis, DatenintegritaetDatensatzListe lstDatensaetze)
        {
            // Todestag bereits bereinigen, bevor die Untersuchungsdaten bereinigt werden.
            Stamm.speicherePatient(stamm);

            // Bereinigung der einzelnen Daten vornehmen.
            foreach (KeyValuePair<DateTime, DateTime> entry in dictErgebnis)
            {
                DateTime datumOriginal = entry.Key;
                DateTime datumBereinigung = entry.Value;

                if (datumOriginal != datumBereinigung)
                {
                    // Only records of the untersuchungsdatum type with exactly the original date
                    // are changed, each in its own table for its own patient number.
                    foreach (DatenintegritaetDatensatzUntersuchungsdatumBasis datensatz in lstDatensaetze.Where(x => ((DatenintegritaetDatensatzUntersuchungsdatumBasis)x).Datum == datumOriginal).ToList().OfType<DatenintegritaetDatensatzUntersuchungsdatumBasis>())
                    {
                        Datenzugriff.DatenbehaelterUntersuchungsdaten.AendereUntersuchungsdatumDatenkorrektur(datensatz.Tabelle, datensatz.Patientennummer, datumOriginal, datumBereinigung);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs the death-date check. Its cleanup works on one patient at a time and needs no
    /// preparation.
    /// </summary>
    public class PruefungUntersuchungsdatumTodestag : PruefungUntersuchungsdatumBasis
    {
        protected override string WoerterbucheintragZwischenueberschrift
        {
            get {  return "wbDatenintegritaetProtokollUntersuchungNachTod"; }
        }

        protected override string BezeichnungMethode
        {
            get { return "ermittleUntersuchungNachTod"; }
        }

        public override bool SollProtokollErstelltWerden
        {
            get { return true; }
        }

        protected override DatenintegritaetDatensatzBasis ErstelleDatensatz(XElement xelement)
        {
            return new DatenintegritaetDatensatzTodestag(_tabelle, xelement);
        }

        protected override void BereiteBereinigungVor(DatenintegritaetPatientListe lstSelektiertePatienten)
        {
        }

        /// <summary>
        /// Returns Fehler when the dialog gives no result or an exception occurs, Abbruch on
        /// cancel, and otherwise Erfolg.
        /// </summary>
        protected override AuflistungenDatenintegritaet.Erfolgsmeldung BereinigeDaten(DatenintegritaetPatient patient)
        {
            AuflistungenDatenintegritaet.Erfolgsmeldung erfolgsmeldung = AuflistungenDatenintegritaet.Erfolgsmeldung.Unbekannt;

            try
            {
                Stamm stamm = Stamm.ladePatient(patient.Patientennummer);

                Dictionary<DateTime, DateTime> dictErgebnis = erstelleDictionaryFuerBereinigung(patient.ListeDatensaetze);
                
                List<DateTime> lstTermine = ErmittleAlleTermine(patient.Patientennummer);

                // A null death date is converted before being passed. The dialog also gets the
                // identity map, the patient's name, all appointments and the section heading.
                Tuple<DateTime, Dictionary<DateTime, DateTime>, AuflistungenEingabemasken.speichernAbbruch, string> tplInformation = AufrufKorrekturDatum.RufeKorrekturDatumTodAuf(Umrechner.datetimeNullableToDatetime(stamm.todestag), dictErgebnis, stamm.bezeichnungName, lstTermine, TextZwischenueberschrift);
                if (tplInformation == null)
                {
                    return AuflistungenDatenintegritaet.Erfolgsmeldung.Fehler;
                }
                else if (tplInformation.Item3 == AuflistungenEingabemasken.speichernAbbruch.abbrechen)
                {
                    fuegeProtokollBereinigungTextHinzu(SprachDateien.ladeZeichenKetten("wbAbbruch"));
                    return AuflistungenDatenintegritaet.Erfolgsmeldung.Abbruch;
                }

                // The new death date must be set before speichereBereinigteDaten, because that
                // method saves the master record before moving any examination dates.
                stamm.todestag = tplInformation.Item1;
                speichereBereinigteDaten(stamm, tplInformation.Item2, patient.ListeDatensaetze);
                // The protocol text is taken directly from the dialog's fourth result.
                fuegeProtokollBereinigungTextHinzu(tplInformation.Item4);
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
