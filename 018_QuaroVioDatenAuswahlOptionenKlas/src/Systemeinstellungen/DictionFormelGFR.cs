/*
 * Loads the choices for the GFR formula setting from the XML resource "Diction.FormelGfr", either
 * as the whole list or as a single entry picked by its stored value.
 */
using System.Collections.Generic;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen
{
  [DataContract(Name = "option", Namespace = "")]
  public class DictionFormelGFR: AuswahlOption
  {
    public static DictionFormelGFRListe ladeListe()
    {
      DatenbehaelterXml<DictionFormelGFRListe, DictionFormelGFR> xml = new DatenbehaelterXml<DictionFormelGFRListe, DictionFormelGFR>() { xmlDatei = "Diction.FormelGfr" };
      return xml.ladeListe();
    }

    /// <summary>
    /// Builds a fresh container with a predicate on speicherWert; string == is ordinal and
    /// case-sensitive, so the stored setting must match the XML entry exactly.
    /// </summary>
    public static DictionFormelGFR holeOption(string wertSpeicherung)
    {
      DatenbehaelterXml<DictionFormelGFRListe, DictionFormelGFR> xml = new DatenbehaelterXml<DictionFormelGFRListe, DictionFormelGFR>() { xmlDatei = "Diction.FormelGfr", predictorElement = x => x.speicherWert == wertSpeicherung };
      return xml.ladeDatensatz();
    }

  }

  [CollectionDataContract(Name = "optionen", Namespace = "")]
  public class DictionFormelGFRListe: List<DictionFormelGFR> { }
}
