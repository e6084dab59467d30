/*
 * Loads the SDS blood pressure reference choices from "Diction.SdsBlutdruck", either as the full
 * list or as the single entry whose speicherWert equals the given string.
 */
using System.Collections.Generic;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen
{
  [DataContract(Name = "option", Namespace = "")]
  public class DictionSDSBlutdruck: AuswahlOption
  {
      /// <summary>
      /// These are public so callers can compare a stored setting against the one-letter values or
      /// pass one to holeOption. They must equal the speicherWert entries in the resource,
      /// including case.
      /// </summary>
      public const string SPEICHERWERTKIGGS = "k";
      public const string SPEICHERWERTFOURTHREPORT = "f";
      public const string SPEICHERWERTSECONDTASKFORCE = "u";
      public const string SPEICHERWERTDEMAN = "e";

      public static DictionSDSBlutdruckListe ladeListe()
    {
      DatenbehaelterXml<DictionSDSBlutdruckListe, DictionSDSBlutdruck> xml = new DatenbehaelterXml<DictionSDSBlutdruckListe, DictionSDSBlutdruck>() { xmlDatei = "Diction.SdsBlutdruck" };
      return xml.ladeListe();
    }

    public static DictionSDSBlutdruck holeOption(string wertSpeicherung)
    {
      DatenbehaelterXml<DictionSDSBlutdruckListe, DictionSDSBlutdruck> xml = new DatenbehaelterXml<DictionSDSBlutdruckListe, DictionSDSBlutdruck>() { xmlDatei = "Diction.SdsBlutdruck", predictorElement = x => x.speicherWert == wertSpeicherung };
      return xml.ladeDatensatz();
    }
  }

  [CollectionDataContract(Name = "optionen", Namespace = "")]
  public class DictionSDSBlutdruckListe: List<DictionSDSBlutdruck> { }
}
