/*
 * Wraps the entries of the XML option file Import.BdtKennungArt as selectable options that carry
 * an extra value, speicherwertFeld. ladeListe returns every entry, and holeOption returns the one
 * whose stored value matches. holeSpeicherwertFeld reads the extra field from such a result and
 * accepts null in place of an option.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Import
{
  [DataContract(Namespace = "", Name = "optionBdtKennungArt")]
  public class BdtKennungArt : AuswahlOption
  {
    #region odentliche Eigenschaften
    /// <summary>
    /// Serialized as speicherwertFeld. Setting it raises a change notification.
    /// </summary>
    [DataMember(Order = 7, Name = "speicherwertFeld")]
    public string speicherwertFeld
    {
      get { return _speicherwertFeld; }
      set
      {
        _speicherwertFeld = value;
        HinweisEigenschaftGeaendert("speicherwertFeld");
      }
    }

    string _speicherwertFeld;

    #endregion

    public static BdtKennungArtListe ladeListe()
    {
      DatenbehaelterXml<BdtKennungArtListe, BdtKennungArt> daten = new DatenbehaelterXml<BdtKennungArtListe, BdtKennungArt>()
      {
        xmlDatei = "Import.BdtKennungArt"
      };
      return daten.ladeListe();
    }

    public static BdtKennungArt holeOption(string wertSpeicherung)
    {
      DatenbehaelterXml<BdtKennungArtListe, BdtKennungArt> daten = new DatenbehaelterXml<BdtKennungArtListe, BdtKennungArt>()
      {
        xmlDatei = "Import.BdtKennungArt",
        predictorElement = delegate (BdtKennungArt x)
         {
           return (x.speicherWert == wertSpeicherung);
         }
      };
      return daten.ladeDatensatz();
    }

    /// <summary>
    /// A null option gives an empty string, so the result of holeOption can be passed straight in.
    /// An option whose field was never set still returns null, not an empty string.
    /// </summary>
    public static string holeSpeicherwertFeld(BdtKennungArt artBdtKennung)
    {
      if (artBdtKennung == null)
      {
        return "";
      }
      else
      {
        return artBdtKennung.speicherwertFeld;
      }
    }

  }

  [CollectionDataContract(Namespace = "", Name = "optionenBdtKennungArt")]
  public class BdtKennungArtListe : List<BdtKennungArt>
  {
  }
}
