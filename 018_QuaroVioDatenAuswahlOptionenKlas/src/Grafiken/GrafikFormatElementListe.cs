/*
 * A typed list that maps to the "optionenGrafikProfil" xml element and holds the elements of one
 * profile.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Grafiken {
    [CollectionDataContractAttribute (Name = "optionenGrafikProfil", Namespace = "")]
    public class GrafikFormatElementListe : List<GrafikFormatElement> { }
}
