/*
 * Loads the telemedicine contact type choices from "Telemedizin.ArtKontakt", either as a list or
 * as the one entry whose stored value matches.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Telemedizin
{
  [DataContract(Name = "option", Namespace = "")]
  public class ArtKontakt: AuswahlOption
  {
    public static ArtKontaktListe ladeListe()
    {
      DatenbehaelterXml<ArtKontaktListe, ArtKontakt> xml = new DatenbehaelterXml<ArtKontaktListe, ArtKontakt>() { xmlDatei = "Telemedizin.ArtKontakt" };
      return xml.ladeListe();
    }

    /// <summary>
    /// Builds a new container on each call; the speicherWert comparison is ordinal and
    /// case-sensitive, so the argument must equal the XML value exactly.
    /// </summary>
    public static ArtKontakt holeOption(string wertSpeicherung)
    {
      DatenbehaelterXml<ArtKontaktListe, ArtKontakt> xml = new DatenbehaelterXml<ArtKontaktListe, ArtKontakt>() { xmlDatei = "Telemedizin.ArtKontakt", predictorElement = x => x.speicherWert == wertSpeicherung };
      return xml.ladeDatensatz();
    }
  }

  [CollectionDataContract(Name = "optionen", Namespace = "")]
  public class ArtKontaktListe: List<ArtKontakt> { }
}
