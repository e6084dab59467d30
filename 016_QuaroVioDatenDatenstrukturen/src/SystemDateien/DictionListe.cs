/*
 * Serializable list of Diction entries, written as a data contract collection named VFPData.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [CollectionDataContractAttribute(Name="VFPData", Namespace="")]
   public class DictionListe : List<Diction>
    {
    }
}
