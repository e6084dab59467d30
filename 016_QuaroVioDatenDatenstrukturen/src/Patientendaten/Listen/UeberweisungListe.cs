using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    /// <summary>
    /// Liste für Touch-Liste
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class UeberweisungListe : List<Ueberweisung>
    {
        /// <summary>
        /// Liste für Ueberweisungszeile
        /// Standardkonstruktor
        /// </summary>
        public UeberweisungListe() { }
    }
}
