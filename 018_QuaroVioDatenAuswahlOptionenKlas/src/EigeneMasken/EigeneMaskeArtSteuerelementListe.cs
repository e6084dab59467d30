/*
 * A serializable list of control kinds for user-defined forms, with no extra behaviour.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.EigeneMasken;
[CollectionDataContract(Name = "optionenArtSteuerelement", Namespace = "")]
public class EigeneMaskeArtSteuerelementListe : List<EigeneMaskeArtSteuerelement>
{
}
