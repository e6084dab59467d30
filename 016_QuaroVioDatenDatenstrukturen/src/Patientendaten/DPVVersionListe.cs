using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Liste für die DPVVersion
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class DPVVersionListe : List<DPVVersion>
    {
        /// <summary>
        /// Standard-Konstruktor
        /// </summary>
        public DPVVersionListe()
        {
        }
    }
}
