/*
 * Collection serialized as the optionenAnrede element without namespace, holding SerienbriefAnrede
 * entries.
 */
#region NameSpaceReferences

using System.Runtime.Serialization;

#endregion

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Serienbriefe
{
    [CollectionDataContractAttribute(Name = "optionenAnrede", Namespace = "")]
    public class SerienbriefAnredeListe : System.Collections.Generic.List<SerienbriefAnrede>
    {
    }
}
