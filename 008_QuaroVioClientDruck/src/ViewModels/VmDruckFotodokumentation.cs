using System.Windows;

using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckFotodokumentation
///
/// ViewModel für den Fotodokumentationsbericht.
/// </summary>
public class VmDruckFotodokumentation : Allgemein.BasisKlassen.ViewModels.VmDruckBasis
{
  #region Konstruktoren

  /// <summary>
  /// Konstruktor VmDruckFotodokumentation
  ///
  /// Klassenkonstruktor.
  /// Übernimmt die aktuelle Fotodokumentation des Patientendatensatzes (Anzeige im Druckassistenten). 
  /// </summary>
  public VmDruckFotodokumentation(Fotodokumentation fotodoku)
  {
    // Die aktuelle Fotodokumentation übernehmen
    fotodokumentation = fotodoku;

    // Laden der Dateinachricht für die Angaben Zentrum SWEET.
    ladeAngabeSweetZentrum();
  }

  /// <summary>
  /// Konstruktor VmDruckFotodokumentation
  ///
  /// Klassenkonstruktor.
  /// Übernimmt die aktuelle Fotodokumentation des Patientendatensatzes (in der Bearbeitung).
  /// </summary>
  public VmDruckFotodokumentation(Patient pat, Fotodokumentation fotodoku)
  {
    // Werte für die Druckerübergabe
    patient = pat; // Werte des Patienten
    // The passed patient object itself is changed: its stamm is replaced by a freshly loaded
    // master record, so the caller sees the reloaded data too. pat.stamm must not be null here.
    patient.stamm = Stamm.ladePatient(pat.stamm.patnummer); // Laden der Stammdatendatei

    // Die aktuelle Fotodokumentation übernehmen
    fotodokumentation = fotodoku;

    // Laden der Dateinachricht für die Angaben Zentrum SWEET.
    ladeAngabeSweetZentrum();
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
  /// Current print page; only stored here, filled by whoever lays out the pages.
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
  /// Page count of the printout so far; together with seite it gives page numbering such as "2 of
  /// 5".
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

  #region Eigenscaft fotodokumentation

  /// <summary>
  /// Eigenschaft fotodokumentation
  ///
  /// Daten zu den Fotos für den Arztbrief.
  /// </summary>
  private Fotodokumentation _fotodokumentation;
  /// <summary>
  /// Either constructor sets this; the second also sets patient, the first leaves patient unset.
  /// </summary>
  public Fotodokumentation fotodokumentation
  {
    get
    {
      return _fotodokumentation;
    }
    set
    {
      _fotodokumentation = value;
    }
  }

  #endregion

  #region Eigenschaft diction

  /// <summary>
  /// Eigenschaft diction
  ///
  /// Die Textbausteine in der ausgewählten Sprache.
  /// </summary>
  private Diction _diction = Diction.ladeDaten(false);
  /// <summary>
  /// Loaded once when the instance is created, before either constructor body runs; later language
  /// changes are not picked up.
  /// </summary>
  public Diction diction
  {
    get
    {
      return _diction;
    }
    set
    {
      _diction = value;
    }
  }

  #endregion

  #endregion
}
