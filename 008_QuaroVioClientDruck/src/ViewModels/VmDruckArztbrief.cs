using System.Windows.Controls;

using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckArztbrief
///
/// ViewModel für den Druck des Arztbriefes.
/// </summary>
public class VmDruckArztbrief : Allgemein.BasisKlassen.ViewModels.VmDruckBasis
{
  #region Eigenschaften

  #region Eigenschaft termin

  /// <summary>
  /// Eigenschaft termin
  ///
  /// Der Arztbrief-Termin.
  /// </summary>
  private Termin _termin;
  public Termin termin
  {
    get
    {
      return _termin;
    }
    set
    {
      _termin = value;
    }
  }

  #endregion

  #region Eigenschaft empfaenger

  /// <summary>
  /// Eigenschaft empfaenger
  ///
  /// Der Empfänger des Arztbriefes.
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

  #region Eigenschaft listeEmpfaenger

  /// <summary>
  /// Eigenschaft listeEmpfaenger
  ///
  /// Alle Empfänger des Arztbriefes.
  /// </summary>
  private EmpfaengerListe _listeEmpfaenger;
  public EmpfaengerListe listeEmpfaenger
  {
    get
    {
      return _listeEmpfaenger;
    }
    set
    {
      _listeEmpfaenger = value;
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

  #region Eigenschaft listeArztbriefBloecke

  /// <summary>
  /// Eigenschaft listeArztbriefBloecke
  ///
  /// Liste der Arztbriefbausteine des ausgewählten Termins.
  /// </summary>
  private ArztbriefBlockListe _listeArztbriefBloecke;
  public ArztbriefBlockListe listeArztbriefBloecke
  {
    get
    {
      return _listeArztbriefBloecke;
    }
    set
    {
      _listeArztbriefBloecke = value;
    }
  }

  #endregion

  #region Eigenschaft unterschriftArztbrief

  /// <summary>
  /// Eigenschaft unterschriftArztbrief
  ///
  /// Die Daten zur Unterzeichnung.
  /// </summary>
  private UnterschriftArztbrief _unterschriftArztbrief;
  public UnterschriftArztbrief unterschriftArztbrief
  {
    get
    {
      return _unterschriftArztbrief;
    }
    set
    {
      _unterschriftArztbrief = value;
    }
  }

  #endregion

  #region Eigenschaft lstTermine

  /// <summary>
  /// Eigenschaft lstTermine
  ///
  /// Die Liste aller Termine.
  /// </summary>
  private TerminListe _lstTermine;
  public TerminListe lstTermine
  {
    get
    {
      return _lstTermine;
    }
    set
    {
      _lstTermine = value;
    }
  }

  #endregion

  #region Eigenschaft diction

  /// <summary>
  /// Eigenschaft diction
  ///
  /// Die Textbausteine für den Arztbrief in der gewählten Sprache.
  /// </summary>
  private Diction _diction;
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

  /// <summary>
  /// A copy marker is printed only if the text modules allow showing copies and the current
  /// recipient is a copy recipient; both diction and empfaenger must be set before binding.
  /// </summary>
  public bool SollKopieDargestelltWerden
  {
    get
    {
      return diction.DarstellungKopie && empfaenger.IstKopie;
    }
  }

  #endregion

  #region Konstruktoren

  /// <summary>
  /// Konstruktor VmDruckArztbrief
  ///
  /// Klassenkonstruktor.
  /// </summary>
  public VmDruckArztbrief()
  {
  }

  #endregion
}
