/*
 * List of KickCovid entries, serialized as a VFPData collection without a namespace.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class KickCovidListe : List<KickCovid>
    {
    }
}
