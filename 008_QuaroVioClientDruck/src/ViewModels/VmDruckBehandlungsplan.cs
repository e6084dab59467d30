using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckBehandlungsplan
///
/// ViewModel für den Behandlungsplan.
/// </summary>
public class VmDruckBehandlungsplan : VmDruckBasis
{
  #region Konstruktoren
  /// <summary>
  /// Konstruktor VmDruckBehandlungsplan
  ///
  /// Klassenkonstruktor
  /// Datenübergabe vom Quell-ViewModel
  /// </summary>
  public VmDruckBehandlungsplan()
  {
  }

  #endregion

  #region Eigenschaften

  #region Eigenschaft listeTherapie

  /// <summary>
  /// Eigenschaft listeTherapie
  ///
  /// Die Liste der Therapieänderungen für den Behandlungsplan.
  /// </summary>
  private BasisInsulinTherapieListe _listeTherapie;
  /// <summary>
  /// Therapy changes shown in the plan; all properties are set by the caller after construction.
  /// </summary>
  public BasisInsulinTherapieListe listeTherapie
  {
    get
    {
      return _listeTherapie;
    }
    set
    {
      _listeTherapie = value;
    }
  }

  #endregion

  #region Eigenschaft insulinTherapie

  /// <summary>
  /// Eigenschaft insulinTherapie
  ///
  /// Die aktuelle Therapie für den Behandlungsplan.
  /// </summary>
  private BasisInsulinTherapie _insulinTherapie;
  public BasisInsulinTherapie insulinTherapie
  {
    get
    {
      return _insulinTherapie;
    }
    set
    {
      _insulinTherapie = value;
    }
  }

  #endregion

  #region Eigenschaft definitionEinheiten

  /// <summary>
  /// Eigenschaft definitionEinheiten
  ///
  /// Die Einheitendefinition.
  /// </summary>
  private Einheitendefinition _definitionEinheiten;
  public Einheitendefinition definitionEinheiten
  {
    get
    {
      return _definitionEinheiten;
    }
    set
    {
      _definitionEinheiten = value;
    }
  }

  #endregion

  #region Eigenschaft einheitErnaehrung

  /// <summary>
  /// Eigenschaft einheitErnaehrung
  ///
  /// Die Mengenangabe der Ernährung.
  /// </summary>
  private QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten.Einheit _einheitErnaehrung;
  /// <summary>
  /// Quantity unit for nutrition values in the plan; kept apart from definitionEinheiten so it can
  /// be chosen independently.
  /// </summary>
  public QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten.Einheit einheitErnaehrung
  {
    get
    {
      return _einheitErnaehrung;
    }
    set
    {
      _einheitErnaehrung = value;
    }
  }

  #endregion

  #endregion
}
