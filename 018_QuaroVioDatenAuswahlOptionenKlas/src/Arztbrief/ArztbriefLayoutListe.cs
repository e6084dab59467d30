/*
 * Typed list of doctor's-letter layouts returned by ArztbriefLayout.ladeListe. The collection
 * contract name sets the XML element the entries are grouped under.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief
{
    [CollectionDataContractAttribute(Name = "optionenArztbriefLayout", Namespace = "")]
    public class ArztbriefLayoutListe : List<ArztbriefLayout>
    {
    }
}
