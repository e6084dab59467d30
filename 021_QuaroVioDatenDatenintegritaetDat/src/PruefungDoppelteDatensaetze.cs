/*
 * Finds examination records that occur more than once for the same table and date, and cleans them
 * up by merging the duplicates one patient at a time. The table-name lists given to the base class
 * choose which tables are checked. Before any patient is cleaned, BereiteBereinigungVor must build
 * `_dictTabellen`, which maps each table found among the selected patients' records to a data
 * type. BereinigeDaten then reads that map for every distinct table-and-date pair of a patient and
 * hands the pair to the merge helper. The helper's transfer directory is created once per patient
 * and deleted again on every way out.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Mediator.Zusammenfuehren;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class PruefungDoppelteDatensaetze : PruefungTabellenBasis
    {
        /// <summary>
        /// Maps table names to the data type used for merging and is filled only by
        /// BereiteBereinigungVor, so BereinigeDaten reads an unset field if preparation has not
        /// run. A value can be null when no type was found for that table.
        /// </summary>
        private Dictionary<string, Type> _dictTabellen;

        /// <summary>
        /// Table names passed to the base class. Each access builds a new list, so changing a
        /// returned list has no lasting effect.
        /// </summary>
        protected override List<string> lstTabellenAusschluss
        {
            get { return new List<string>() { "cgmsmesswert", "fotos", "diagnosen", "medi_praev" }; }
        }

        protected override List<string> lstTabellenEinschluss
        {
            get { return new List<string>() { "basalb", "basale" }; }
        }

        protected override string WoerterbucheintragZwischenueberschrift
        {
            get { return "wbDatenintegritaetProtokollDoppelteDatensaetze"; }
        }

        protected override string BezeichnungMethode
        {
            get { return "ermittledoppeltedatensaetze"; }
        }

        public override bool SollProtokollErstelltWerden
        {
            get { return true; }
        }

        /// <summary>
        /// Collects the distinct table names of all records belonging to the selected patients'
        /// numbers and looks up one data type for each.
        /// </summary>
        private Dictionary<string, Type> erstelleWoerterbuchTabelleDatentyp(DatenintegritaetPatientListe lstSelektiert)
        {
            List<string> lstTabelle = (from x in ListeDatensaetze.FilterePatientennummer(lstSelektiert.ErmittlePatientennummern()).Select(x => ((DatenintegritaetDoppelterDatensatz)x).Tabelle)
                                            select x).Distinct().ToList();

            AnsichtWechselnListe lstAnsicht = AnsichtWechseln.HoleListeAnsichtWechseln();
            Dictionary<string, Type> dictErgebnis = new Dictionary<string, Type>();
            foreach (string tabelle in lstTabelle)
            {
                // The view-switch list is asked first. Only when it has no type is the table name
                // searched among the values of `_dictTypTabelle`.
                Type tpData = lstAnsicht.ErmittleDatentyp(tabelle);
                if (tpData == null)
                {
                    // If no value matches, FirstOrDefault yields a default pair whose Key is null,
                    // so tpData stays null. The null is stored anyway and later makes the patient
                    // end with Fehler.
                    tpData = _dictTypTabelle.Where(x => x.Value == tabelle).FirstOrDefault().Key;
                }
                // Add cannot meet a duplicate key here, because the table names were made
                // distinct.
                dictErgebnis.Add(tabelle, tpData);
            }

            return dictErgebnis;
        }

        protected override DatenintegritaetDatensatzBasis ErstelleDatensatz(XElement xelement)
        {
            // `_tabelle` supplies the table the current record came from.
            return new DatenintegritaetDoppelterDatensatz(_tabelle, xelement);
        }

        protected override void BereiteBereinigungVor(DatenintegritaetPatientListe lstSelektiertePatienten)
        {
            this._dictTabellen = erstelleWoerterbuchTabelleDatentyp(lstSelektiertePatienten);
        }

        protected override AuflistungenDatenintegritaet.Erfolgsmeldung BereinigeDaten(DatenintegritaetPatient patient)
        {
            AuflistungenDatenintegritaet.Erfolgsmeldung erfolgsmeldung = AuflistungenDatenintegritaet.Erfolgsmeldung.Unbekannt;

            // The transfer directory is created outside the try block, so an exception here
            // reaches the caller and is not turned into Fehler.
            ZusammenfuehrenDoppelteUntersuchungsdatensaetze zusammenfuehren = new ZusammenfuehrenDoppelteUntersuchungsdatensaetze();
            zusammenfuehren.LegeTransferverzeichnisAn(patient.Patientennummer);

            try
            {
                Stamm stamm = Stamm.ladePatient(patient.Patientennummer);
                // Records are grouped by table and date, and only the first of each group is used.
                // For example, three "basalb" records on the same date cause one merge call.
                foreach (DatenintegritaetDoppelterDatensatz dsDoppelterDatensatz in patient.ListeDatensaetze.GroupBy(x => new { Tabelle = ((DatenintegritaetDoppelterDatensatz)x).Tabelle, Datum = ((DatenintegritaetDoppelterDatensatz)x).Datum }).Select(group => group.First()).ToList())
                {

                    // A table without a known data type cannot be merged, so the whole patient
                    // stops with Fehler, and merges already done stay in place.
                    if (!_dictTabellen.TryGetValue(dsDoppelterDatensatz.Tabelle, out var tpDatentyp) || tpDatentyp == null)
                    {
                        zusammenfuehren.LoescheTempVerzeichnis();
                        return AuflistungenDatenintegritaet.Erfolgsmeldung.Fehler;
                    }
                    else
                    {
                        // A cancel during any pair ends the patient with Abbruch. Pairs merged
                        // earlier in the loop are not undone.
                        if (zusammenfuehren.FuehreDoppelteUntersuchungenZusammen(stamm, dsDoppelterDatensatz.Datum, tpDatentyp, dsDoppelterDatensatz.Tabelle) == AuflistungenEingabemasken.speichernAbbruch.abbrechen)
                        {
                            zusammenfuehren.LoescheTempVerzeichnis();
                            fuegeProtokollBereinigungTextHinzu(SprachDateien.ladeZeichenKetten("wbAbbruch"));
                            return AuflistungenDatenintegritaet.Erfolgsmeldung.Abbruch;
                        }
                    }
                    // Each merged pair logs its table and date, followed by the merge helper's own
                    // protocol.
                    fuegeProtokollBereinigungTextHinzu(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbDatenintegritaetBereinigungProtokollDoppelteDatensaetze", new object[] { dsDoppelterDatensatz.Tabelle, Umrechner.dateTimeToString(dsDoppelterDatensatz.Datum) }));
                    fuegeProtokollBereinigungTextHinzu(zusammenfuehren.HoleProtokoll());
                }

                // Nothing sets another value inside the loop, so reaching this point always means
                // Erfolg.
                if (erfolgsmeldung == AuflistungenDatenintegritaet.Erfolgsmeldung.Unbekannt)
                {
                    erfolgsmeldung = AuflistungenDatenintegritaet.Erfolgsmeldung.Erfolg;
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                erfolgsmeldung = AuflistungenDatenintegritaet.Erfolgsmeldung.Fehler;
            }

            // Reached after success and after a caught exception. The early returns delete the
            // temporary directory on their own.
            zusammenfuehren.LoescheTempVerzeichnis();

            return erfolgsmeldung;
        }
    }
}
