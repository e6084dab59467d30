/*
 * Typed list of CT records, serialized as a collection data contract named VFPData.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

#nullable disable

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class ListeCT : List<CT>
    {
        public ListeCT()
        { }
    }
}
