using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Verwandte
  {
  /// <summary>
  /// Liste der Geschwister-Mehrlinsarten (Verschiedenes, Zwilling, Drilling, Vierling)
  /// </summary>
  [DataContract(Name = "option", Namespace = "")]
  public class GeschwisterMehrling : BasisKlassen.AuswahlOption
    {
    /// <summary>
    /// Speicherwert für nicht angegeben
    /// </summary>
    public const string SPEICHERWERTNICHTANGEGEBEN = "";

    /// <summary>
    /// Ermittelt die Liste für die möglichen Mehrlingsarten
    /// </summary>
    /// <returns>Die Liste alle Arten</returns>
    public static GeschwisterMehrlingListe ladeListe()
      {
      // The resource must contain the stored values Z, D and V that VerwandteBeziehung compares
      // against.
      Datenzugriff.DatenbehaelterXml<GeschwisterMehrlingListe, GeschwisterMehrling> tmpListe =
        new Datenzugriff.DatenbehaelterXml<GeschwisterMehrlingListe, GeschwisterMehrling>
          {
          xmlDatei = "Verwandte.GeschwisterMehrling"
          };

      return tmpListe.ladeListe();
      }

    /// <summary>
    /// Ermittelt die passende Mehrlingsartauswahlvariable anhand des Speicherwertes
    /// </summary>
    /// <param name="wertSpeicherung">Der zu suchenden Speicherwert</param>
    /// <returns></returns>
    public static GeschwisterMehrling holeOption(string wertSpeicherung)
      {
      // Matching is by exact stored value. A value outside Z, D and V gives no multiple-birth
      // prefix when the sibling label is built.
      Datenzugriff.DatenbehaelterXml<GeschwisterMehrlingListe, GeschwisterMehrling> tmpSpeicher =
        new Datenzugriff.DatenbehaelterXml<GeschwisterMehrlingListe, GeschwisterMehrling>
          {
          xmlDatei = "Verwandte.GeschwisterMehrling",
          predictorElement = x => x.speicherWert == wertSpeicherung
          };

      return tmpSpeicher.ladeDatensatz();
      }

    }
  }
