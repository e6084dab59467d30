/*
 * Loads the options for exporting doctor's letters from
 * "Diction.EinstellungArztbriefExportDokumente" and decides whether one document is written per
 * recipient. That check treats a missing setting the same as the stored value "1". Only an entry
 * with another stored value turns it off.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen
{
  [DataContract(Name = "option", Namespace = "")]
  public class EinstellungArztbriefExportDokumente: AuswahlOption
  {
    /// <summary>
    /// Compared by string equality with the result of holeAuswahlSpeicherWert, so the XML entry for
    /// per-recipient export must store exactly "1".
    /// </summary>
    private static readonly string SPEICHERWERTDOKUMENTPROEMPFAENGER = "1";

    public static EinstellungArztbriefExportDokumenteListe ladeListe()
    {
      DatenbehaelterXml<EinstellungArztbriefExportDokumenteListe, EinstellungArztbriefExportDokumente> xml = new DatenbehaelterXml<EinstellungArztbriefExportDokumenteListe, EinstellungArztbriefExportDokumente>() { xmlDatei = "Diction.EinstellungArztbriefExportDokumente" };
      return xml.ladeListe();
    }

    public static EinstellungArztbriefExportDokumente holeOption(string wertSpeicherung)
    {
      DatenbehaelterXml<EinstellungArztbriefExportDokumenteListe, EinstellungArztbriefExportDokumente> xml = new DatenbehaelterXml<EinstellungArztbriefExportDokumenteListe, EinstellungArztbriefExportDokumente>() { xmlDatei = "Diction.EinstellungArztbriefExportDokumente", predictorElement = x => x.speicherWert == wertSpeicherung };
      return xml.ladeDatensatz();
    }

    public static bool SollEineDateiProEmpfaengerGespeichertWerden(EinstellungArztbriefExportDokumente einstellungenArtExport)
    {
      // When no setting has been chosen yet, the method defaults to one file per recipient and
      // returns before holeAuswahlSpeicherWert is reached.
      if (einstellungenArtExport == null)
      {
        return true;
      }

      if (holeAuswahlSpeicherWert(einstellungenArtExport) == SPEICHERWERTDOKUMENTPROEMPFAENGER)
      {
        return true;
      }
      
      return false;
    }
  }

  [CollectionDataContract(Name = "optionen", Namespace = "")]
  public class EinstellungArztbriefExportDokumenteListe: List<EinstellungArztbriefExportDokumente> { }
}
