/*
 * A List of SonographieSchilddruese with no members of its own, serialized by the data contract
 * serializer as VFPData with an empty namespace.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Klassen.Statistik;
using QuaroVio.Allgemein.Statistik;
using QuaroVio.Allgemein.Statistik.Listen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
[CollectionDataContract(Name = "VFPData", Namespace = "")]
public class SonographieSchilddrueseListe : List<SonographieSchilddruese>
{
    
}
}
