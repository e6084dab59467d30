using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckPatientennotizen
///
/// ViewModel für den Druck der Patientennotizen.
/// </summary>
public class VmDruckPatientennotizen : VmDruckBasis
{
  #region Konstruktoren

  /// <summary>
  /// Konstruktor VmDruckPatientennotizen
  ///
  /// Klassenkonstruktor
  /// Datenübergabe vom Quell-ViewModel
  /// </summary>
  public VmDruckPatientennotizen()
  {
  }

  #endregion

  #region Eigenschaften

  #region Eigenschaft seite

  /// <summary>
  /// Eigenschaft seite
  ///
  /// Enthält die aktuelle Druckseite.
  /// </summary>
  private int _seite;
  /// <summary>
  /// Current print page of the notes printout.
  /// </summary>
  public int seite
  {
    get
    {
      return _seite;
    }
    set
    {
      _seite = value;
    }
  }

  #endregion

  #region Eigenschaft seiten

  /// <summary>
  /// Eigenschaft seiten
  ///
  /// Enthält die Anzahl der Seiten in dem bisherigen Ausdruck.
  /// </summary>
  private int _seiten;
  /// <summary>
  /// Total pages so far; set by the layout code, not computed here.
  /// </summary>
  public int seiten
  {
    get
    {
      return _seiten;
    }
    set
    {
      _seiten = value;
    }
  }

  #endregion

  #endregion
}
