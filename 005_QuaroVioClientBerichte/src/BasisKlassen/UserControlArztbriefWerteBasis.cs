#region using

using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;

#endregion

namespace QuaroVio.Client.Berichte.BasisKlassen
{
  /// <summary>
  /// Basisklasse für die Anzeige von Arztbriefen mit Werten
  /// </summary>
  public class UserControlArztbriefWerteBasis : UserControlArztbriefBasis
  {
  }
}
