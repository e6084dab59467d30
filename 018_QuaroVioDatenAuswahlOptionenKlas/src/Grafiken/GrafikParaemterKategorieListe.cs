/*
 * A typed list that maps to the "optionen" element of the category xml and holds
 * GrafikParaemterKategorie items.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Grafiken {
    [CollectionDataContractAttribute (Name = "optionen", Namespace = "")]
    public class GrafikParaemterKategorieListe : List<GrafikParaemterKategorie> { }
}
