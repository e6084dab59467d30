/*
 * Loads import kinds from the option file Import.ImportArt and gives each one the enum value
 * artImport, which comes from casting the entry's integer key. ladeListe and holeImportArt both
 * set artImport after loading. listeLaden uses the three-parameter XmlDatenbehaelter and returns
 * its result without setting artImport itself.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Import
{
  [DataContract(Namespace = "", Name = "option")]
  public class ImportArt : AuswahlOption
  {
    #region odentliche Eigenschaften
    /// <summary>
    /// Has no DataMember, so this value never comes from the XML. It holds only what the loaders
    /// cast from schluessel.
    /// </summary>
    [AuswahlOptionAuflistung()]
    public AuflistungenImport.artImport artImport
    {
      get { return _artImport; }
      set { _artImport = value; }
    }
    AuflistungenImport.artImport _artImport;

    #endregion

    public static ImportArtListe ladeListe()
    {
      DatenbehaelterXml<ImportArtListe, ImportArt> daten = new DatenbehaelterXml<ImportArtListe, ImportArt>()
      {
        xmlDatei = "Import.ImportArt"
      };
      ImportArtListe liste = daten.ladeListe();

      foreach (ImportArt element in liste)
      {

        // An entry with key 3 becomes the enum member whose value is 3. A key with no matching
        // member still casts without error and yields an unnamed enum value.
        element.artImport = (AuflistungenImport.artImport)element.schluessel;
       
      }
      return liste;
    }

    public static ImportArtListe listeLaden()
    {
      XmlDatenbehaelter<ImportArtListe, ImportArt, AuflistungenImport.artImport> daten = new XmlDatenbehaelter
        <ImportArtListe, ImportArt, AuflistungenImport.artImport>()
      {
        xmlDatei = "Import.ImportArt"
      };

      return daten.ListeLaden();

    }

    public static ImportArt holeImportArt(string wertSpeicherung)
    {
      DatenbehaelterXml<ImportArtListe, ImportArt> daten = new DatenbehaelterXml<ImportArtListe, ImportArt>()
      {
        xmlDatei = "Import.ImportArt",
        predictorElement = delegate (ImportArt x)
        {
          return (x.speicherWert == wertSpeicherung);
        }
      };
      ImportArt artImport = daten.ladeDatensatz();
      // When no entry matches, the cast is skipped and null goes back to the caller.
      if (artImport != null)
      {
        artImport.artImport = (AuflistungenImport.artImport)artImport.schluessel;
      }
      return artImport;
    }
  }

  [CollectionDataContract(Namespace = "", Name = "optionen")]
  public class ImportArtListe : List<ImportArt>
  {
  }
}
