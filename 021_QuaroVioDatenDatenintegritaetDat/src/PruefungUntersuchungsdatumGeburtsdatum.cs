/*
 * Supplies the texts, record factory and cleanup for one integrity check. Each XML result row
 * becomes a DatenintegritaetDatensatzGeburtsdatum tagged with the current _tabelle. Cleanup for
 * one patient loads the Stamm master data, builds a date map from the patient's records and
 * collects all appointment dates. It passes these, with the birth date and name, to the correction
 * dialog. The birth date, date map and protocol text that the dialog returns are then saved and
 * logged.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenDatenintegritaet;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.SQL;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Mediator.Kommandos;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using static QuaroVio.Allgemein.Konstanten.IndizierungStrukturen;
using static QuaroVio.Daten.Datenstrukturen.Patientendaten.Stamm;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class PruefungUntersuchungsdatumGeburtsdatum
        : PruefungUntersuchungsdatumBasis
    {
        #region abstrakte Methoden

        protected override string WoerterbucheintragZwischenueberschrift => "wbDatenintegritaetProtokollUntersuchungVorGeburt";

        protected override string BezeichnungMethode => "ermittleUntersuchungVorGeburt";

        public override bool SollProtokollErstelltWerden => true;
        #endregion


        #region Methoden

        protected override DatenintegritaetDatensatzBasis ErstelleDatensatz(XElement xelement) => new DatenintegritaetDatensatzGeburtsdatum(_tabelle, xelement);

        /// <summary>
        /// Empty because this check needs no preparation before patients are cleaned.
        /// </summary>
        protected override void BereiteBereinigungVor(DatenintegritaetPatientListe lstSelektiertePatienten)
        {
        }

        /// <summary>
        /// Returns Fehler when the dialog returns null or anything throws. Returns Abbruch when the
        /// user chose abbrechen, in which case nothing is saved. Returns Erfolg only after the data
        /// is saved and logged.
        /// </summary>
        protected override Erfolgsmeldung BereinigeDaten(DatenintegritaetPatient patient)
        {
            Erfolgsmeldung erg = Erfolgsmeldung.Fehler;

            try
            {
                // Daten der Stammdaten
                Stamm st = ladePatient(patient.Patientennummer);

                // erstelle Dictionary für alle Termine und dazugehörende Daten
                Dictionary<DateTime, DateTime> dict = erstelleDictionaryFuerBereinigung(patient.ListeDatensaetze);

                // ermittle alle Termine des Patienten
                List<DateTime> ldatum = ErmittleAlleTermine(patient.Patientennummer);

                //Pop-Up öffnen und Datum prüfen lassen
                var tuple = AufrufKorrekturDatum.RufeKorrekturDatumGeburtAuf(st.geburtsdatum, dict,
                    st.bezeichnungName, ldatum, TextZwischenueberschrift);

                // Fenster Bereinigung abgebrochen
                if (tuple == null)
                    return Erfolgsmeldung.Fehler;

                // Bereinigung wurde ausgestiegen, es erfolgt keine Änderung
                if (tuple.Item3 == speichernAbbruch.abbrechen)
                {
                    // The cancellation is logged so the cleanup protocol shows that this patient
                    // was left unchanged.
                    fuegeProtokollBereinigungTextHinzu(ladeZeichenKetten("wbAbbruch"));
                    return Erfolgsmeldung.Abbruch;
                }

                //(Stammdaten, Felder muessen in der Datenbank geaendert werden)
                st.geburtsdatum = tuple.Item1;

                // The corrected birth date is set on the Stamm object first, so this call receives
                // it together with the corrected date map from Item2.
                speichereBereinigteDaten(st, tuple.Item2, patient.ListeDatensaetze);

                // Item4 carries the dialog's description of the change, which goes into the
                // cleanup protocol.
                fuegeProtokollBereinigungTextHinzu(tuple.Item4);

                erg = Erfolgsmeldung.Erfolg;
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                erg = Erfolgsmeldung.Fehler;
            }
            return erg;
        }
        #endregion
    }
}
