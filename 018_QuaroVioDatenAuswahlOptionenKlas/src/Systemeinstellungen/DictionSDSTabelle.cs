/*
 * Loads the SDS table choices from "Diction.SdsTabelle", returning either the whole list or the
 * one entry selected by its stored value.
 */
using System.Collections.Generic;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen
{
  [DataContract(Name = "option", Namespace = "")]
  public class DictionSDSTabelle: AuswahlOption
  {
    public static DictionSDSTabelleListe ladeListe()
    {
      DatenbehaelterXml<DictionSDSTabelleListe, DictionSDSTabelle> xml = new DatenbehaelterXml<DictionSDSTabelleListe, DictionSDSTabelle>() { xmlDatei = "Diction.SdsTabelle" };
      return xml.ladeListe();
    }

    /// <summary>
    /// A new container is created on each call with an ordinal, case-sensitive speicherWert
    /// predicate; for a null argument, the predicate accepts only entries whose speicherWert is
    /// null.
    /// </summary>
    public static DictionSDSTabelle holeOption(string wertSpeicherung)
    {
      DatenbehaelterXml<DictionSDSTabelleListe, DictionSDSTabelle> xml = new DatenbehaelterXml<DictionSDSTabelleListe, DictionSDSTabelle>() { xmlDatei = "Diction.SdsTabelle", predictorElement = x => x.speicherWert == wertSpeicherung };
      return xml.ladeDatensatz();
    }


  }

  [CollectionDataContract(Name = "optionen", Namespace = "")]
  public class DictionSDSTabelleListe: List<DictionSDSTabelle> { }
}
