using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;

using Patient = QuaroVio.Daten.Datenstrukturen.Patientendaten.Patient;
using Stamm = QuaroVio.Daten.Datenstrukturen.Patientendaten.Stamm;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckFussdokuDDG
///
/// ViewModel für den Druck der Checkliste für die DDG Fußdoku.
/// </summary>
public class VmDruckFussdokuDDG : Allgemein.BasisKlassen.ViewModels.VmDruckBasis
{
  #region Konstruktoren

  /// <summary>
  /// Konstruktor VmDruckFussdokuDDG
  ///
  /// Klassenkonstruktor
  /// Datenübergabe vom Quell-ViewModel
  /// </summary>
  public VmDruckFussdokuDDG(Patient pat, Fussdoku fussDoku)
  {
    // The passed patient is changed in place: its master data are replaced by a reload based on
    // the patient number.
    patient = pat; // Werte des Patienten
    patient.stamm = Stamm.ladePatient(pat.stamm.patnummer); // Laden der Stammdatendatei
    fussdoku = fussDoku; // Werte der Fußdokumentation
  }

  #endregion

  #region Eigenschaften

  #region Eigenschaft lstFussMRSA

  /// <summary>
  /// Eigenschaft lstFussMRSA
  ///
  /// MRSA
  /// </summary>
  private readonly FussdokuMRSAListe _lstFussMRSA = FussdokuMRSA.ladeListe();
  /// <summary>
  /// All option lists are loaded once per instance and are read-only, so the printout uses the same
  /// list contents throughout.
  /// </summary>
  public FussdokuMRSAListe lstFussMRSA
  {
    get
    {
      return _lstFussMRSA;
    }
  }

  #endregion

  #region Eigenschaft lstFussSchuhversorgung

  /// <summary>
  /// Eigenschaft lstFussSchuhversorgung
  ///
  /// Liste mit Schuhversorgung für die Fußdokumentation
  /// </summary>
  private readonly FussdokuSchuhversorgungListe _lstFussSchuhversorgung = FussdokuSchuhversorgung.ladeListe();
  public FussdokuSchuhversorgungListe lstFussSchuhversorgung
  {
    get
    {
      return _lstFussSchuhversorgung;
    }
  }

  #endregion

  #region Eigenschaft lstFussSchuheNeu

  /// <summary>
  /// Eigenschaft lstFussSchuheNeu
  ///
  /// Liste mit SchuheNeu für die Fußdokumentation
  /// </summary>
  private readonly FussdokuSchuheNeuListe _lstFussSchuheNeu = FussdokuSchuheNeu.ladeListe();
  public FussdokuSchuheNeuListe lstFussSchuheNeu
  {
    get
    {
      return _lstFussSchuheNeu;
    }
  }

  #endregion

  #region Eigenschaft lstFussVersorgung

  /// <summary>
  /// Eigenschaft lstFussVersorgung
  ///
  /// Liste mit Versorgung für die Fußdokumentation
  /// </summary>
  private readonly FussdokuVersorgungListe _lstFussVersorgung = FussdokuVersorgung.ladeListe();
  public FussdokuVersorgungListe lstFussVersorgung
  {
    get
    {
      return _lstFussVersorgung;
    }
  }

  #endregion

  #region Eigenschaft lstFussDopplergeraeusch

  /// <summary>
  /// Eigenschaft lstFussDopplergeraeusch
  ///
  /// Liste mit Gefäßstatus für die Fußdokumentation
  /// </summary>
  private readonly FussdokuDopplerGeraeuschListe _lstFussDopplergeraeusch = FussdokuDopplerGeraeusch.ladeListe();
  public FussdokuDopplerGeraeuschListe lstFussDopplergeraeusch
  {
    get
    {
      return _lstFussDopplergeraeusch;
    }
  }

  #endregion

  #region Eigenschaft lstFussWagnerArmstrong

  /// <summary>
  /// Eigenschaft lstFussWagnerArmstrong
  ///
  /// Liste mit Wagner-Armstrong für die Fußdokumentation
  /// </summary>
  private readonly FussdokuWagnerArmstrongListe _lstFussWagnerArmstrong = FussdokuWagnerArmstrong.ladeListe();
  public FussdokuWagnerArmstrongListe lstFussWagnerArmstrong
  {
    get
    {
      return _lstFussWagnerArmstrong;
    }
  }

  #endregion

  #region Eigenschaft lstFussPNP

  /// <summary>
  /// Eigenschaft lstFussPNP
  ///
  /// Liste mit PNP für die Fußdokumentation
  /// </summary>
  private readonly FussdokuePNPListe _lstFussPNP = FussdokuePNP.ladeListe();
  public FussdokuePNPListe lstFussPNP
  {
    get
    {
      return _lstFussPNP;
    }
  }

  #endregion

  #region Eigenschaft lstFussdokuNeinJa

  /// <summary>
  /// Eigenschaft lstFussdokuNeinJa
  /// 
  /// Liste mit Nein und Ja für die Fußdokumentation
  /// </summary>
  private readonly FussdokuJaNeinListe _lstFussdokuNeinJa = FussdokuJaNein.ladeListe();
  public FussdokuJaNeinListe lstFussdokuNeinJa
  {
    get
    {
      return _lstFussdokuNeinJa;
    }
  }

  #endregion

  #region Eigenschaft lstNeinJa

  /// <summary>
  /// Eigenschaft lstNeinJa
  ///
  /// Liste mit Nein und Ja für die Arthopathie
  /// </summary>
  private readonly JaNeinListe _lstNeinJa = JaNein.ladeListe(new System.Comparison<JaNein>((x, y) => (y.reihenfolge.CompareTo(x.reihenfolge))));
  /// <summary>
  /// Sorted by reihenfolge in descending order, so the entries appear in reverse of their normal
  /// order (No before Yes).
  /// </summary>
  public JaNeinListe lstNeinJa
  {
    get
    {
      return _lstNeinJa;
    }
  }

  #endregion

  #region Eigenschaft fussdoku

  /// <summary>
  /// Eigenschaft fussdoku
  /// 
  /// aktuelle Fußdokumentation
  /// </summary>
  private Fussdoku _fussdoku;
  public Fussdoku fussdoku
  {
    get
    {
      return _fussdoku;
    }
    set
    {
      _fussdoku = value;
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
  /// Loaded with the instance, before the constructor body; later language changes are not
  /// reflected.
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
