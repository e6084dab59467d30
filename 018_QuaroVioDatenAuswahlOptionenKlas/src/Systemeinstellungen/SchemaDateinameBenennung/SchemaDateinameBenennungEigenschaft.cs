/*
 * Describes one property that can form part of a file naming scheme, loaded by key from
 * "Diction.SchemaDateinameBenennungEigenschaft". Only the dictionary example text is a data
 * member. Beispieltext is not, so it has no value after loading until something assigns it.
 */
using System.Collections.Generic;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen.SchemaDateinameBenennung
{
  [DataContract(Name = "optionSchemaDateinameBenennungEigenschaft", Namespace = "")]
  public class SchemaDateinameBenennungEigenschaft: AuswahlOption
  {
    private string _woerterbuchBeispieltext;
    private string _beispieltext;

    [DataMember(Name = "woerterbuchbeispiel", Order = 1)]
    [IstWoerterbucheintragAttribute("Beispieltext",3)]
    public string WoerterbuchBeispieltext
    {
      get
      {
        return _woerterbuchBeispieltext;
      }
      set
      {
        _woerterbuchBeispieltext = value;
      }
    }

    /// <summary>
    /// The setter reports the change through base.HinweisEigenschaftGeaendert with the literal name
    /// "Beispieltext", which must be kept in step if the property is renamed.
    /// </summary>
    public string Beispieltext
    {
      get
      {
        return _beispieltext;
      }
      set
      {
        _beispieltext = value;
        base.HinweisEigenschaftGeaendert("Beispieltext");
      }
    }


    /// <summary>
    /// Selects by numeric key rather than by speicherWert, matching how
    /// SchemaDateinameBenennungBestandteil stores its property reference.
    /// </summary>
    public static SchemaDateinameBenennungEigenschaft holeOption(int schluesselOption)
    {
      DatenbehaelterXml<SchemaDateinameBenennungEigenschaftListe, SchemaDateinameBenennungEigenschaft> xml = new DatenbehaelterXml<SchemaDateinameBenennungEigenschaftListe, SchemaDateinameBenennungEigenschaft>() { xmlDatei = "Diction.SchemaDateinameBenennungEigenschaft", predictorElement = x => x.schluessel == schluesselOption };
      return xml.ladeDatensatz();
    }
  }

  [CollectionDataContract(Name = "optionenSchemaDateinameBenennungEigenschaft", Namespace = "")]
  public class SchemaDateinameBenennungEigenschaftListe: List<SchemaDateinameBenennungEigenschaft> { }
}
