using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.DDG
{
    /// <summary>
    /// Klasse für die Datensätze der DDG-Anerkennungsdaten
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class DDGFehlendeDatenListe : List<DDGFehlendeDaten>
    {
    }
}
