/*
 * A serializable list of diabetes subtypes, with no extra behaviour.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
[CollectionDataContract(Name = "optionenDiabetesUntertyp", Namespace = "")]
public class DiabUntertypListe : List<DiabUntertyp>
{
}
