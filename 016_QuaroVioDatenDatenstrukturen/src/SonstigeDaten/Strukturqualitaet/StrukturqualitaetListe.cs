/*
 * Declares a serializable list of structure quality records that can list their dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SonstigeDaten.Strukturqualitaet
{
    [System.Runtime.Serialization.CollectionDataContract(Name="VFPData", Namespace="")]
    public class StrukturqualitaetListe : List<Strukturqualitaet>
    {
        #region erstelleListeVorhandeneDatensaetze

        /// <summary>
        /// Returns each entry's datumStrukturqualitaet in list order, keeping duplicates. An empty
        /// list gives an empty result.
        /// </summary>
        public List<DateTime> erstelleListeVorhandeneDatensaetze()
        {
            return this.Select(x => x.datumStrukturqualitaet).ToList();
        }

        #endregion
    }
}
