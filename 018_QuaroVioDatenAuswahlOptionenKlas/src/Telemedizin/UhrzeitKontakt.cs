/*
 * Loads the telemedicine contact time choices from "Telemedizin.UhrzeitKontakt", returning the
 * whole list or a single entry chosen by its stored value.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Allgemein.Funktionen;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Telemedizin
{
  [DataContract(Name = "option", Namespace = "")]
  public class UhrzeitKontakt: AuswahlOption
  {
    /// <summary>
    /// Uses the same resource key as holeOption; changing one key without the other would make
    /// lookups search a different set than the one the list shows.
    /// </summary>
    public static UhrzeitKontaktListe ladeListe()
    {
      DatenbehaelterXml<UhrzeitKontaktListe, UhrzeitKontakt> xml = new DatenbehaelterXml<UhrzeitKontaktListe, UhrzeitKontakt>() { xmlDatei = "Telemedizin.UhrzeitKontakt" };
      return xml.ladeListe();
    }
    
    /// <summary>
    /// With a null argument, the predicate matches only entries whose speicherWert is null.
    /// </summary>
    public static UhrzeitKontakt holeOption(string wertSpeicherung)
    {
      DatenbehaelterXml<UhrzeitKontaktListe, UhrzeitKontakt> xml = new DatenbehaelterXml<UhrzeitKontaktListe, UhrzeitKontakt>() { xmlDatei = "Telemedizin.UhrzeitKontakt", predictorElement = x => x.speicherWert == wertSpeicherung };
      return xml.ladeDatensatz();
    }
  }

  [CollectionDataContract(Name = "optionen", Namespace = "")]
  public class UhrzeitKontaktListe: List<UhrzeitKontakt> { }
}
