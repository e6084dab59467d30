using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    /// <summary>
    /// Klasse für eine Liste von <see cref="WatchdogDefinitionVFP"/>.
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "VFPData")]
    public class WatchdogDefinitionVFPListe : List<WatchdogDefinitionVFP>
    {
        /// <summary>
        /// Methode zur Filterung der Elemente.
        /// </summary>
        /// <param name="katSchluessel">Kategorienummer, nach der gefiltert wird</param>
        /// <returns>Gefilterte Liste</returns>
        public WatchdogDefinitionVFPListe filtereKategorie(int katSchluessel)
        {
            // Stays null if filtering throws, so callers can receive null rather than an empty
            // list after an error.
            WatchdogDefinitionVFPListe lstGefiltert = null;
            try
            {
                List<WatchdogDefinitionVFP> watchdogGefiltert = base.FindAll(delegate (WatchdogDefinitionVFP watchdog)
                {
                    // Definitions without an assigned watchdogDefinition are skipped instead of
                    // throwing, so unassigned entries never land in any category.
                    return (watchdog.watchdogDefinition != null) && (watchdog.watchdogDefinition.kategorieNummer == katSchluessel);
                });
                // FindAll returns a plain List, so the hits are copied into this type to keep the
                // filter methods available on the result.
                lstGefiltert = konvertiereListe(watchdogGefiltert);
            }
            catch (Exception fehler)
            {
                // The error is reported and swallowed; the method then returns null.
                Fehlermeldungen.meldungNormal(fehler);
            }
            return lstGefiltert;
        }

        /// <summary>
        /// Methode zur Filterung der aktiven Elemente.
        /// </summary>
        /// <returns>Gefilterte Liste</returns>
        public WatchdogDefinitionVFPListe filtereAktiv()
        {
            WatchdogDefinitionVFPListe lstGefiltert = null;
            try
            {
                // Unlike filtereKategorie, this keeps entries whose watchdogDefinition is null, as
                // long as istAktiv is set.
                List<WatchdogDefinitionVFP> watchdogGefiltert = base.FindAll(delegate (WatchdogDefinitionVFP watchdog) { return watchdog.istAktiv; });
                lstGefiltert = konvertiereListe(watchdogGefiltert);
            }
            catch (Exception fehler)
            {
                Fehlermeldungen.meldungNormal(fehler);
            }
            return lstGefiltert;
        }

        /// <summary>
        /// Sortiert anhand der vorgegebenen Reihenfolge.
        /// </summary>
        public void sortiereKategorie()
        {
            // Assumes every element has a watchdogDefinition; call entferneNichtZugeordnet first,
            // or an entry without one throws during the sort.
            base.Sort((a, b) => a.watchdogDefinition.reihenfolge.CompareTo(b.watchdogDefinition.reihenfolge));
        }

        /// <summary>
        /// Entfernt die Elemente, die nicht zugeordnet sind.
        /// </summary>
        public void entferneNichtZugeordnet()
        {
            base.RemoveAll(x => x.watchdogDefinition == null);
        }

        /// <summary>
        /// Entfernt die Elemente, die nicht SWEET entsprechen.
        /// </summary>
        public void entferneNichtSWEET()
        {
            // Dereferences watchdogDefinition and kategorie without checks, so unassigned entries
            // must be removed beforehand.
            base.RemoveAll(x => x.watchdogDefinition.kategorie.sweet == false);
        }

        /// <summary>
        /// Methode zur Umwandlung zwischen Typen.
        /// </summary>
        /// <param name="lstWatchdogDefinition">Eingabeliste</param>
        /// <returns>Liste des korrekten Types</returns>
        private WatchdogDefinitionVFPListe konvertiereListe(List<WatchdogDefinitionVFP> lstWatchdogDefinition)
        {
            // Copies the references only; the elements themselves are shared with the source list.
            WatchdogDefinitionVFPListe lstGewandelt = new WatchdogDefinitionVFPListe();
            foreach (WatchdogDefinitionVFP watchdogDef in lstWatchdogDefinition)
            {
                lstGewandelt.Add(watchdogDef);
            }
            return lstGewandelt;
        }
    }
}
