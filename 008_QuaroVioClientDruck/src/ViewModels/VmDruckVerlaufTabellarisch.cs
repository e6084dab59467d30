using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckVerlaufTabellarisch
///
/// ViewModel für den Druck der Verläufe in den tabellarischen Übersichten.
/// </summary>
public class VmDruckVerlaufTabellarisch : VmDruckBasis
{
  #region Konstruktoren

  /// <summary>
  /// Konstruktor VmDruckVerlaufTabellarisch
  ///
  /// Klassenkonstruktor
  /// </summary>
  public VmDruckVerlaufTabellarisch()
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
  /// Current page of the table printout.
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
  /// Number of pages in the printout so far.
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
