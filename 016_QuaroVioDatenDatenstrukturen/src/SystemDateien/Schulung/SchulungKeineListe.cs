/*
 * DataContract collection mapped to the unqualified element optionen, holding SchulungKeine
 * entries.
 */
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung
{

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class SchulungKeineListe : System.Collections.Generic.List<SchulungKeine>
    {
    }
}
