/*
 * Declares the list of patient count records, serialized as a collection named VFPData.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SonstigeDaten
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class PatientenzahlenListe : List<Patientenzahlen>
    {
    }
}
