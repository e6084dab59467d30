/*
 * Collection type that DataContract serialization maps to the unqualified element
 * optionenRoteListeMedikament, with RoteListeMedikament entries as its items.
 */
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe
{

    [CollectionDataContract(Name = "optionenRoteListeMedikament", Namespace = "")]
    public class RoteListeMedikamentListe : System.Collections.Generic.List<RoteListeMedikament>
    {
    }
}
