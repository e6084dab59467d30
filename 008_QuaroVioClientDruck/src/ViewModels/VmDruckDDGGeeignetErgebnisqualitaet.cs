using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.DDGAnerkennung;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckDDGGeeignetErgebnisqualitaet
///
/// ViewModel für den Druck der Praxis-Ergebnisqualität für das DDG-Anerkennungsverfahren
/// </summary>
public class VmDruckDDGGeeignetErgebnisqualitaet : VmDruckBasis
{
  #region Konstruktoren

  /// <summary>
  /// Konstruktor VmDruckDDGGeeignetErgebnisqualitaet
  ///
  /// Klassenkonstruktor
  /// </summary>
  public VmDruckDDGGeeignetErgebnisqualitaet()
  {
  }

  #endregion

  #region Eigenschaften

  #region Eigenschaft ergebnisQualitaet

  /// <summary>
  /// Eigenschaft ergebnisQualitaet
  ///
  /// Parameterwerte der Ergebnisqualitäts-Eignungsliste für das DDG-Anerkennungsverfahren.
  /// </summary>
  private DDGGeeignetErgebnisqualitaet _ergebnisQualitaet;
  /// <summary>
  /// Set by the caller after construction; the constructor loads nothing.
  /// </summary>
  public DDGGeeignetErgebnisqualitaet ergebnisQualitaet
  {
    get
    {
      return _ergebnisQualitaet;
    }
    set
    {
      _ergebnisQualitaet = value;
    }
  }

  #endregion

  #endregion
}
