/*
 * Holds selectable options that carry a dictionary key for a warning text, a flag for showing the
 * path, and a warning text kept only in memory. The entries are read from the XML option file
 * Import.ArtVerarbeitungPost through the generic XML data container. ladeListe returns every
 * entry, and holeOption returns the entry whose stored value matches. optionIstLoeschen then
 * checks an entry's key against a fixed constant and gives false for null.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Import
{
  [DataContract(Namespace = "", Name = "optionArtVerarbeitungPost")]
  public class ArtVerarbeitungPost : AuswahlOption
  {
    /// <summary>
    /// Key value that optionIstLoeschen compares against.
    /// </summary>
    private const int SCHLUESSELLOESCHEN = 2;

    #region odentliche Eigenschaften
    /// <summary>
    /// Serialized under the element name woerterbuchtextwarnung.
    /// </summary>
    [DataMember(Order = 1, Name= "woerterbuchtextwarnung")]
    [IstWoerterbucheintrag("textWarnhinweis", 3)]
    public string woerterbucheintragWarnhinweis
    {
      get { return _woerterbucheintragWarnhinweis; }
      set
      {
        _woerterbucheintragWarnhinweis = value;
      }
    }
    string _woerterbucheintragWarnhinweis;

    [DataMember(Order = 2, Name = "anzeigepfadnachbearbeitung")]
    public Boolean anzeigePfadVerarbeitung
    {
      get { return _anzeigePfadVerarbeitung; }
      set
      {
        _anzeigePfadVerarbeitung = value;
      }
    }
    Boolean _anzeigePfadVerarbeitung;

    /// <summary>
    /// Has no DataMember, so the serializer neither fills nor writes it, and it starts out null
    /// after loading. Unlike the two serialized properties, it raises a change notification.
    /// </summary>
    public string textWarnhinweis
     { get { return _textWarnhinweis; }
      set { _textWarnhinweis = value;
        HinweisEigenschaftGeaendert("textWarnhinweis");
      }
    }
    string _textWarnhinweis;

    #endregion

    public static ArtVerarbeitungPostListe ladeListe()
    {
      DatenbehaelterXml<ArtVerarbeitungPostListe, ArtVerarbeitungPost> daten = new DatenbehaelterXml<ArtVerarbeitungPostListe, ArtVerarbeitungPost>()
      {
        xmlDatei = "Import.ArtVerarbeitungPost"
      };
      return daten.ladeListe();
    }

    /// <summary>
    /// The stored value is matched with ordinary string equality, so case counts. A null argument
    /// matches only entries whose stored value is also null.
    /// </summary>
    public static ArtVerarbeitungPost holeOption(string wertSpeicherung)
    {
      DatenbehaelterXml<ArtVerarbeitungPostListe, ArtVerarbeitungPost> daten = new DatenbehaelterXml<ArtVerarbeitungPostListe, ArtVerarbeitungPost>
      {
        xmlDatei = "Import.ArtVerarbeitungPost",
        predictorElement = delegate (ArtVerarbeitungPost x)
         {
           return (x.speicherWert == wertSpeicherung);
         }
      };
      return daten.ladeDatensatz();
    }

    public static bool optionIstLoeschen(ArtVerarbeitungPost artVerarbeitungPost)
    {
      // Null gives false, so a failed holeOption lookup can be passed in without a separate check.
      if (artVerarbeitungPost == null)
      {
        return false;
      }
      return (artVerarbeitungPost.schluessel == SCHLUESSELLOESCHEN);
    }


  }

  [CollectionDataContract(Namespace = "", Name = "optionenArtVerarbeitungPost")]
  public class ArtVerarbeitungPostListe : List<ArtVerarbeitungPost>
  {
  }
}
