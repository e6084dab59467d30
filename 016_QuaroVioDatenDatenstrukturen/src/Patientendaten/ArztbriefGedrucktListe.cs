/*
 * List of ArztbriefGedruckt records, serialized as collection VFPData; SpeichereDaten writes it in
 * one call.
 */
using QuaroVio.Daten.Funktionen;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class ArztbriefGedrucktListe : List<ArztbriefGedruckt>
    {
    }
}
