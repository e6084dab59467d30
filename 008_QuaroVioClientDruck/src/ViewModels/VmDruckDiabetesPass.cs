using System.Collections.Generic;
using System.Linq;

using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.DiabetesPass;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.Strukturen;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckDiabetesPass
///
/// ViewModel für den Diabetespass.
/// </summary>
public class VmDruckDiabetesPass : VmDruckBasis
{
  #region Konstruktoren

  /// <summary>
  /// Konstruktor VmDruckDiabetesPass
  ///
  /// Klassenkonstruktor
  /// </summary>
  public VmDruckDiabetesPass()
  {
  }

  #endregion

  #region Eigenschaften

  #region Eigenschaft listeWerte

  /// <summary>
  /// Eigenschaft listeWerte
  ///
  /// Liste aller anzuzeigenden Diabetespassparameterwerte für ein Quartal.
  /// </summary>
  private List<ListeDiabetesPassAnzeige> _listeWerte;
  public List<ListeDiabetesPassAnzeige> listeWerte
  {
    get
    {
      return _listeWerte;
    }
    set
    {
      _listeWerte = value;
    }
  }

  #endregion

  #region Eigenschaft anzeigeJahr

  /// <summary>
  /// Eigenschaft anzeigeJahr
  /// 
  /// Welches Jahr soll auf dem Diabetespass angezeigt werden.
  /// </summary>
  private int _anzeigeJahr;
  /// <summary>
  /// Year printed on the pass; not checked against the values in listeWerte.
  /// </summary>
  public int anzeigeJahr
  {
    get
    {
      return _anzeigeJahr;
    }
    set
    {
      _anzeigeJahr = value;
    }
  }

  #endregion

  #region Eigenschaft breitePass

  /// <summary>
  /// Eigenschaft breitePass
  ///
  /// Die Breite des Diabetespasses.
  /// </summary>
  private double _breitePass;
  public double breitePass
  {
    get
    {
      return _breitePass;
    }
    set
    {
      _breitePass = value;
    }
  }

  #endregion

  #region Eigenschaft hoehePass

  /// <summary>
  /// Eigenschaft hoehePass
  ///
  /// Die Höhe des Diabetespasses.
  /// </summary>
  private double _hoehePass;
  public double hoehePass
  {
    get
    {
      return _hoehePass;
    }
    set
    {
      _hoehePass = value;
    }
  }

  #endregion

  #region Eigenschaft hoeheKasten

  /// <summary>
  /// Eigenschaft hoeheKasten
  ///
  /// Die Höhe der Parameterkästen.
  /// </summary>
  private double _hoeheKasten;
  public double hoeheKasten
  {
    get
    {
      return _hoeheKasten;
    }
    set
    {
      _hoeheKasten = value;
    }
  }

  #endregion

  #region Eigenschaft listePassFormen

  /// <summary>
  /// Eigenschaft listePassFormen
  ///
  /// Die Zuordnung der Positionen der einzelnen Parameterkästen.
  /// </summary>
  private PassFormListe _listePassFormen;
  public PassFormListe listePassFormen
  {
    get
    {
      return _listePassFormen;
    }
    set
    {
      _listePassFormen = value;
    }
  }

  #endregion

  #region Eigenschaft druckFuerQuartal

  /// <summary>
  /// Eigenschaft druckFuerQuartal
  ///
  /// Werden nur die Werte fürs Quartal gedruckt.
  /// </summary>
  private bool _druckFuerQuartal;
  /// <summary>
  /// When true, only the values for the quarter are printed instead of the whole year.
  /// </summary>
  public bool druckFuerQuartal
  {
    get
    {
      return _druckFuerQuartal;
    }
    set
    {
      _druckFuerQuartal = value;
    }
  }

  #endregion

  #region Eigenschaft listeRechtecke

  /// <summary>
  /// Eigenschaft listeRechtecke
  ///
  /// Liste der Rechtecke für den Diabetespass.
  /// </summary>
  public List<PassForm> listeRechtecke
  {
    get
    {
      // Filtered anew on each read; listePassFormen must be set first, otherwise the getter
      // throws. Matching on "rechteck" is exact and case-sensitive.
      return listePassFormen.Where(x => x.artForm == "rechteck").ToList();
    }
  }

  #endregion

  #region Eigenschaft listeLinie

  /// <summary>
  /// Eigenschaft listeLinie
  ///
  /// Liste der Linien für den Diabetespass.
  /// </summary>
  public List<PassForm> listeLinie
  {
    get
    {
      // Same as listeRechtecke but for forms of type "linie"; forms of any other type appear in
      // neither list.
      return listePassFormen.Where(x => x.artForm == "linie").ToList();
    }
  }

  #endregion

  #endregion
}
