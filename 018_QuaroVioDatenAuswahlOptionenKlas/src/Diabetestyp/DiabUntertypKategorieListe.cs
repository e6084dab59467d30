/*
 * A serializable list of subtype categories, with no extra behaviour.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
[CollectionDataContract(Name = "optionenDiabetesUntertypKategorien", Namespace = "")]
public class DiabUntertypKategorieListe : List<DiabUntertypKategorie>
{
}
