/*
 * Loads the pump calculation direction choices from "Diction.PumpeRichtungBerechnung" and lets a
 * loaded entry report whether it selects the GKH calculation.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen
{
  [DataContract(Name = "option", Namespace = "")]
  public class DictionPumpeBerechnungRichtung: AuswahlOption
  {
    private const string SPEICHERWERTBERECHNUNGGKH = "2";

    /// <summary>
    /// Instance method, unlike the static lookups: it is true only when this entry's speicherWert
    /// is exactly "2", and every other value, including null, gives false.
    /// </summary>
    public bool SollenGKHBerechnetWerden()
    {
      if (speicherWert == SPEICHERWERTBERECHNUNGGKH)
      {
        return true;
      }
      return false;
    }

    public static DictionPumpeBerechnungRichtungListe ladeListe()
    {
      DatenbehaelterXml<DictionPumpeBerechnungRichtungListe, DictionPumpeBerechnungRichtung> xml = new DatenbehaelterXml<DictionPumpeBerechnungRichtungListe, DictionPumpeBerechnungRichtung>() { xmlDatei = "Diction.PumpeRichtungBerechnung" };
      return xml.ladeListe();
    }

    /// <summary>
    /// Each call builds a new container with a predicate that compares speicherWert by ordinal
    /// string equality, so the stored setting must match the XML text exactly.
    /// </summary>
    public static DictionPumpeBerechnungRichtung holeOption(string wertSpeicherung)
    {
      DatenbehaelterXml<DictionPumpeBerechnungRichtungListe, DictionPumpeBerechnungRichtung> xml = new DatenbehaelterXml<DictionPumpeBerechnungRichtungListe, DictionPumpeBerechnungRichtung>() { xmlDatei = "Diction.PumpeRichtungBerechnung", predictorElement = x => x.speicherWert == wertSpeicherung };
      return xml.ladeDatensatz();
    }
  }

  [CollectionDataContract(Name = "optionen", Namespace = "")]
  public class DictionPumpeBerechnungRichtungListe: List<DictionPumpeBerechnungRichtung> { }
}
