using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    /// <summary>
    /// Klasse für die Darstellung mehrerer <see cref="WatchdogKategorie"/>.
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "optionenWatchdogKategorien")]
    public class WatchdogKategorieListe : List<WatchdogKategorie>
    {
        /// <summary>
        /// Löscht die Elemente aus der Liste, die keine Watchdogs zugeteilt haben.
        /// </summary>
        public void entferneLeereKategorien()
        {
            // Expects lstWatchdogDefinitionen to be set on every element, as ladeListe does; a
            // null list throws here.
            base.RemoveAll(x => x.lstWatchdogDefinitionen.Count == 0);
        }

        /// <summary>
        /// Überschrift der Kartegorie anhand der DMP-Teilnahme ergänzen.
        /// </summary>
        /// <param name="dmp">Infos zur DMP-Teilnahme</param>
        public void setzeHinweisUeberschrift(DMPTeilnahmeFaul dmp)
        {
            // Without participation data the headings are left unchanged instead of being cleared.
            if (dmp == null)
            {
                return;
            }

            foreach (WatchdogKategorie kat in this)
            {
                kat.setzeHinweisUeberschrift(dmp.HoleDmpTeilnahmeArt());
            }
        }
    }
}
