/*
 * Collection of Lizenzvertrag records serialized as VFPData, used to pass records to and from the
 * data container.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.Allgemein;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class LizenzvertragListe : List<Lizenzvertrag>
    {
        public LizenzvertragListe() :
            base()
        {
        }
    }
}
