/*
 * Typed list of doctor's-letter kinds that the loaders in ArztbriefArt return. Its collection
 * contract name sets the XML element the entries are grouped under.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief
{
    [CollectionDataContractAttribute(Name = "optionenArztbriefArt", Namespace = "")]
    public class ArztbriefArtListe : List<ArztbriefArt>
    {
    }
}
