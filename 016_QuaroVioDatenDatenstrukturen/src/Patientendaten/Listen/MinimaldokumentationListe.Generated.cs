/*
 * Serializable list of minimal documentation records that adds no members to List beyond its
 * constructor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    /// <summary>
    /// Serialized as a collection named VFPData without an XML namespace.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class MinimaldokumentationListe : List<QuaroVio.Daten.Datenstrukturen.Patientendaten.Minimaldokumentation>
    {
        /// <summary>
        /// Konstruktor für die Vererbung
        /// </summary>
        public MinimaldokumentationListe()
        {
        }
    }
}
