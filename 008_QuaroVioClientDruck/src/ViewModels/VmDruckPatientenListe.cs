using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckPatientenListe
///
/// ViewModel für den Druck der Patientenliste.
/// </summary>
public class VmDruckPatientenListe : VmDruckBasis
{
  #region Konstruktoren

  /// <summary>
  /// Konstruktor VmDruckPatientenListe
  ///
  /// Klassenkonstruktor
  /// </summary>
  public VmDruckPatientenListe()
  {
  }

  #endregion

  #region Eigenschaften

  #region Eigenschaft aktuelleSeite

  /// <summary>
  /// Eigenschaft aktuelleSeite
  ///
  /// Wie viele Seiten sind bereits vorhanden.
  /// </summary>
  private int _aktuelleSeite;
  /// <summary>
  /// Running page counter while the list is split into pages.
  /// </summary>
  public int aktuelleSeite
  {
    get
    {
      return _aktuelleSeite;
    }
    set
    {
      _aktuelleSeite = value;
    }
  }

  #endregion

  #region Eigenschaft seiten

  /// <summary>
  /// Eigenschaft seiten
  ///
  /// Anzahl der Seiten.
  /// </summary>
  private int _seiten;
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

  #region Eigenschaft patienten

  /// <summary>
  /// Eigenschaft patienten
  ///
  /// Alle Patienten für die Liste. 
  /// </summary>
  private PatientListe _patienten;
  /// <summary>
  /// All patients to be printed; paging is controlled through aktuelleSeite and seiten.
  /// </summary>
  public PatientListe patienten
  {
    get
    {
      return _patienten;
    }
    set
    {
      _patienten = value;
    }
  }

  #endregion

  #endregion
}
