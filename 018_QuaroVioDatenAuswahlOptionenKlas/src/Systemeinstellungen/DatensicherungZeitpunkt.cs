/*
 * Loads the backup-time choices from the XML resource "Diction.DatensicherungZeitpunkt" and
 * answers whether a chosen entry means a backup at start, at exit, or both. ladeListe returns the
 * entries; holeOption picks one by its speicherWert, and holeOptionStandard routes through it with
 * "Beenden". The two Ist checks read the stored value and compare it with the three constants, so
 * "Start und Beenden" satisfies both checks.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen
{
  [DataContract(Name = "option", Namespace = "")]
  public class DatensicherungZeitpunkt: AuswahlOption
  {
    /// <summary>
    /// These strings must equal the speicherWert entries in the XML resource exactly, because every
    /// comparison here uses string ==, which is ordinal and case-sensitive.
    /// </summary>
    private const string SPEICHERWERTBEENDEN = "Beenden";
    private const string SPEICHERWERTSTART = "Start";
    private const string SPEICHERWERTSTARTBEENDEN = "Start und Beenden";

    public static DatensicherungZeitpunktListe ladeListe()
    {
      DatenbehaelterXml<DatensicherungZeitpunktListe, DatensicherungZeitpunkt> xml = new DatenbehaelterXml<DatensicherungZeitpunktListe, DatensicherungZeitpunkt>() { xmlDatei = "Diction.DatensicherungZeitpunkt" };
      return xml.ladeListe();
    }

    public static DatensicherungZeitpunkt holeOption(string wertSpeicherung)
    {
      DatenbehaelterXml<DatensicherungZeitpunktListe, DatensicherungZeitpunkt> xml = new DatenbehaelterXml<DatensicherungZeitpunktListe, DatensicherungZeitpunkt>() { xmlDatei = "Diction.DatensicherungZeitpunkt", predictorElement = x => x.speicherWert == wertSpeicherung };
      return xml.ladeDatensatz();
    }

    public static DatensicherungZeitpunkt holeOptionStandard()
    {
      return holeOption(SPEICHERWERTBEENDEN);
    }

    /// <summary>
    /// Example: "Start" gives true here and false in IstZeitpunktBeenden, while "Beenden" gives the
    /// reverse.
    /// </summary>
    public static bool IstZeitpunktStart(DatensicherungZeitpunkt datensicherungZeitpunkt)
    {
      string wertSpeicherung = holeAuswahlSpeicherWert(datensicherungZeitpunkt);
      return wertSpeicherung == SPEICHERWERTSTART || wertSpeicherung == SPEICHERWERTSTARTBEENDEN;
    }

    public static bool IstZeitpunktBeenden(DatensicherungZeitpunkt datensicherungZeitpunkt)
    {
      string wertSpeicherung = holeAuswahlSpeicherWert(datensicherungZeitpunkt);
      return wertSpeicherung == SPEICHERWERTBEENDEN || wertSpeicherung == SPEICHERWERTSTARTBEENDEN;
    }
  }

  [CollectionDataContract(Name = "optionen", Namespace = "")]
  public class DatensicherungZeitpunktListe: List<DatensicherungZeitpunkt> { }
}
