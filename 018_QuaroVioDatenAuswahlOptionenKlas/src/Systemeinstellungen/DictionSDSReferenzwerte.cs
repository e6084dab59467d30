/*
 * Loads the SDS reference value choices from "Diction.SdsReferenzwerte". Unlike the plain option
 * types, each entry also carries a file name, which is read from the element "dateireferenzwerte".
 */
using System.Collections.Generic;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen
{
  /// <summary>
  /// Uses its own contract names, so the resource must use "optionenSdsReferenzwerte" as the root
  /// and "optionSdsReferenzwerte" for each entry, not "optionen" and "option".
  /// </summary>
  [DataContract(Name = "optionSdsReferenzwerte", Namespace = "")]
  public class DictionSDSReferenzwerte: AuswahlOption
  {
    private string _dateinameReferenzwerte;

    /// <summary>
    /// DataContractSerializer reads members in Order sequence after the base class members, so this
    /// element must follow them in each XML entry.
    /// </summary>
    [DataMember(Name = "dateireferenzwerte", Order = 7)]
    public string DateinameReferenzwerte
    {
      get { return _dateinameReferenzwerte; }
      set { _dateinameReferenzwerte = value; }
    }


    public static DictionSDSReferenzwerteListe ladeListe()
    {
      DatenbehaelterXml<DictionSDSReferenzwerteListe, DictionSDSReferenzwerte> xml = new DatenbehaelterXml<DictionSDSReferenzwerteListe, DictionSDSReferenzwerte>() { xmlDatei = "Diction.SdsReferenzwerte" };
      return xml.ladeListe();
    }

    public static DictionSDSReferenzwerte holeOption(string wertSpeicherung)
    {
      DatenbehaelterXml<DictionSDSReferenzwerteListe, DictionSDSReferenzwerte> xml = new DatenbehaelterXml<DictionSDSReferenzwerteListe, DictionSDSReferenzwerte>() { xmlDatei = "Diction.SdsReferenzwerte", predictorElement = x => x.speicherWert == wertSpeicherung };
      return xml.ladeDatensatz();
    }
  }

  [CollectionDataContract(Name = "optionenSdsReferenzwerte", Namespace = "")]
  public class DictionSDSReferenzwerteListe: List<DictionSDSReferenzwerte> { }
}
