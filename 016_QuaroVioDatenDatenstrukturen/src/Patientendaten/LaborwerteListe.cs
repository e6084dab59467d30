/*
 * List of Laborwert serialized as collection VFPData; ladeLaborwerte returns it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class LaborwerteListe : List<Laborwert>
    {
    }
}
