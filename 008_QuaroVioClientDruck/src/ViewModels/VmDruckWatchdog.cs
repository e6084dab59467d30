using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckWatchdog
///
/// ViewModel für den Druck der Watchdog-Einträge in der Verlaufsanalyse.
/// </summary>
public class VmDruckWatchdog : VmDruckBasis
{
  #region Konstruktoren

  /// <summary>
  /// Konstruktor VmDruckWatchdog
  ///
  /// Klassenkonstruktor
  /// </summary>
  public VmDruckWatchdog()
  {
  }

  #endregion
}
