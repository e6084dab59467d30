using System.Windows.Controls;

using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Serienbriefe;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckSerienbrief
///
/// ViewModel für den Serienbrief
/// </summary>
public class VmDruckSerienbrief : Allgemein.BasisKlassen.ViewModels.VmDruckBasis
{
  #region Konstruktoren

  /// <summary>
  /// Konstruktor VmDruckSerienbrief
  ///
  /// Klassenkonstruktor
  /// Datenübergabe vom Quell-ViewModel
  /// </summary>
  public VmDruckSerienbrief(Serienbriefvorlage serienbriefvorlage)
  {
    // this is needed because the parameter has the same name as the property.
    this.serienbriefvorlage = serienbriefvorlage;    // Werte der Serienbriefvorlage
  }

  #endregion

  #region Eigenschaften

  #region Eigenschaft briefkopf

  /// <summary>
  /// Eigenschaft briefkopf
  ///
  /// UserControl mit den Briefkopfdaten der Praxis.
  /// </summary>
  private UserControl _briefkopf;
  public UserControl briefkopf
  {
    get
    {
      return _briefkopf;
    }
    set
    {
      _briefkopf = value;
    }
  }

  #endregion

  #region Eigenschaft empfaenger

  /// <summary>
  /// Eigenschaft empfaenger
  ///
  /// Der Empfänger des Serienbriefes.
  /// </summary>
  private Empfaenger _empfaenger;
  public Empfaenger empfaenger
  {
    get
    {
      return _empfaenger;
    }
    set
    {
      _empfaenger = value;
    }
  }

  #endregion

  #region Eigenschaft ausrichtungAdresse

  /// <summary>
  /// Eigenschaft ausrichtungAdresse
  ///
  /// Ausrichtung des UserControls mit der Empfängeradresse.
  /// </summary>
  private string _ausrichtungAdresse;
  public string ausrichtungAdresse
  {
    get
    {
      return _ausrichtungAdresse;
    }
    set
    {
      _ausrichtungAdresse = value;
    }
  }

  #endregion

  #region Eigenschaft seite

  /// <summary>
  /// Eigenschaft seite
  ///
  /// Enthält die aktuelle Druckseite.
  /// </summary>
  private int _seite;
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

  #region Eigenscaft serienbriefvorlage

  /// <summary>
  /// Eigenschaft serienbriefvorlage
  ///
  /// Daten zum Serienbrief.
  /// </summary>
  private Serienbriefvorlage _serienbriefvorlage;
  public Serienbriefvorlage serienbriefvorlage
  {
    get
    {
      return _serienbriefvorlage;
    }
    set
    {
      _serienbriefvorlage = value;
    }
  }

  #endregion

  #region Eigenschaft anrede

  /// <summary>
  /// Eigenschaft anrede
  ///
  /// Die Briefanrede
  /// </summary>
  private string _anrede;
  /// <summary>
  /// Salutation for the current recipient; set separately for each recipient of the form letter.
  /// </summary>
  public string anrede
  {
    get
    {
      return _anrede;
    }
    set
    {
      _anrede = value;
    }
  }

  #endregion

  #endregion
}
