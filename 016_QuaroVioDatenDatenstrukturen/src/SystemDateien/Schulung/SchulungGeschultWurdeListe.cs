/*
 * DataContract collection mapped to the unqualified element optionenSchulung; it holds
 * SchulungGeschultWurde entries.
 */
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung
{
    [CollectionDataContract(Name = "optionenSchulung", Namespace = "")]
    public class SchulungGeschultWurdeListe : System.Collections.Generic.List<SchulungGeschultWurde>
    {
    }
}
