/*
 * A typed list that maps to the "optionen" xml element and holds FussdokuPAVK items.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg {
    [CollectionDataContractAttribute (Name = "optionen", Namespace = "")]
    public class FussdokuPAVKListe : List<FussdokuPAVK> { }
}
