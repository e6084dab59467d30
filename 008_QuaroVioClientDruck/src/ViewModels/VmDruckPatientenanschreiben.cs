using System.Windows;

using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckPatientenanschreiben
///
/// ViewModel für den Druck des Anschreibens.
/// </summary>
public class VmDruckPatientenanschreiben : VmDruckBasis
{
  /// <summary>
  /// Starts hidden, so the diabetes pass is only printed after a caller sets it visible.
  /// </summary>
  private Visibility _sichtbarkeitDiabetespass = Visibility.Hidden;

  #region Konstruktoren
  /// <summary>
  /// Konstruktor VmDruckPatientenanschreiben
  ///
  /// Klassenkonstruktor
  /// Datenübergabe vom Quell-ViewModel
  /// <param name="verl">Der zu druckende Verlauf</param>
  /// <param name="pat">Die Patientendaten</param>
  /// </summary>
  public VmDruckPatientenanschreiben(Verlauf verl, Patient pat)
  {
    // Den Verlauf übergeben
    verlauf = verl;

    // The structured master data must be attached before the date-dependent values are computed,
    // since that calculation may use them.
    verlauf.strktStammdaten = pat.stamm.erstelleStrukturStammdaten();

    // Computes values that depend on the examination date; this changes the passed Verlauf itself.
    verlauf.berechneUntersuchungsdatumabhaengigeEigenschaften();

    // Werte für die Druckerübergabe
    patient = pat; // Werte des Patienten
  }

  #endregion

  #region Eigenschaften

  #region Eigenschaft briefkopf

  /// <summary>
  /// Eigenschaft briefkopf
  ///
  /// UserControl mit den Briefkopfdaten der Praxis.
  /// </summary>
  private System.Windows.Controls.UserControl _briefkopf;
  public System.Windows.Controls.UserControl briefkopf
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

  #region Eigenschaft vmDruckDiabetesPass

  /// <summary>
  /// Eigenschaft vmDruckDiabetesPass
  ///
  /// ViewModel für den Diabetespass.
  /// </summary>
  private VmDruckDiabetesPass _vmDruckDiabetesPass;
  public VmDruckDiabetesPass vmDruckDiabetesPass
  {
    get
    {
      return _vmDruckDiabetesPass;
    }
    set
    {
      _vmDruckDiabetesPass = value;
    }
  }

  #endregion

  #region Eigenschaft UeberschriftDiabetespass

  /// <summary>
  /// Eigenschaft UeberschriftDiabetespass
  ///
  /// Überschrift des Diabetespasses.
  /// </summary>
  private string _ueberschriftDiabetespass;
  public string UeberschriftDiabetespass
  {
    get
    {
      return _ueberschriftDiabetespass;
    }
    set
    {
      _ueberschriftDiabetespass = value;
    }
  }

  #endregion

  #region Eigenschaft SichtbarkeitDiabetespass

  /// <summary>
  /// Eigenschaft SichtbarkeitDiabetespass
  /// 
  /// Die Sichtbarkeit des Diabetespasses.
  /// </summary>
  public Visibility SichtbarkeitDiabetespass
  {
    get
    {
      return _sichtbarkeitDiabetespass;
    }
    set
    {
      _sichtbarkeitDiabetespass = value;
    }
  }

  #endregion

  #region Eigenschaft briefkopfAdresse

  /// <summary>
  /// Eigenschaft briefkopfAdresse
  ///
  /// Die Briefkopf mit Empfängeradresse.
  /// </summary>
  private SerienbriefBriefKopfAdresse _briefkopfAdresse;
  public SerienbriefBriefKopfAdresse briefkopfAdresse
  {
    get
    {
      return _briefkopfAdresse;
    }
    set
    {
      _briefkopfAdresse = value;
    }
  }

  #endregion

  #region Eigenschaft verlauf

  /// <summary>
  /// Eigenschaft verlauf
  ///
  /// Der anzuschreibende Verlauf.
  /// </summary>
  private Verlauf _verlauf;
  public Verlauf verlauf
  {
    get
    {
      return _verlauf;
    }
    set
    {
      _verlauf = value;
    }
  }

  #endregion

  #region Eigenschaft text

  /// <summary>
  /// Eigenschaft text
  ///
  /// Der auszugebende Text
  /// </summary>
  private string _text;
  public string text
  {
    get
    {
      return _text;
    }
    set
    {
      _text = value;
    }
  }

  #endregion

  #endregion

  #region Methoden

  #region Methode erstelleInhalt
  /// <summary>
  /// Methode erstelleInhalt
  ///
  /// Zusammenstellen der Eigenschaften.
  /// </summary>
  public void erstelleInhalt()
  {
    // Den Briefkopf erstellen
    briefkopfAdresse = new SerienbriefBriefKopfAdresse { DataContext = this };

    // Text erstellen
    erstelleText();
  }
  #endregion

  #region Methode erstelleText
  /// <summary>
  /// Methode erstelleText
  ///
  /// Er Text wird zusammengestellt.
  /// </summary>
  private void erstelleText()
  {
    System.Text.StringBuilder temp = new System.Text.StringBuilder();

    // Anrede
    temp.AppendLine(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbPatientenanschreibenHbA1cAnrede", empfaenger.empfaengerAnredeOhneFloskel));

    // Absatz
    temp.AppendLine(string.Empty);

    // Text
    temp.AppendLine(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbPatientenanschreibenHbA1cZeile1", new object[] { patient.stamm.vorname, patient.stamm.nachname, verlauf.untersuchungsdatum.ToShortDateString() }));

    // Absatz
    temp.AppendLine(string.Empty);

    // HbA1c line with value, unit and conversion into the other units.
    temp.AppendLine(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbPatientenanschreibenHbA1cZeile2", erstelleZeichenketteHbA1c(verlauf.hbA1c, verlauf)));

    // Optional wird der HbA1c-Obergrenzwert ausgegeben.
    if (verlauf.einheitendefinition.hba1cParameter.obergrenze > 0)
    {
      // Absatz
      temp.AppendLine(string.Empty);

      // The upper limit is formatted the same way as the measured value so both appear in matching
      // units.
      temp.AppendLine(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbPatientenanschreibenHbA1cZeile3", erstelleZeichenketteHbA1c(verlauf.einheitendefinition.hba1cParameter.obergrenze, verlauf)));
    }

    // Absatz
    temp.AppendLine(string.Empty);

    // Fixed text lines without placeholders are taken directly from the language file.
    temp.AppendLine(SprachDateien.ladeZeichenKetten("wbPatientenanschreibenHbA1cZeile4"));

    // Absatz
    temp.AppendLine(string.Empty);

    temp.AppendLine(SprachDateien.ladeZeichenKetten("wbPatientenanschreibenHbA1cGruesse"));

    // AppendLine ends every line, including the last, with a line break.
    text = temp.ToString();
  }
  #endregion

  #region Methode erstelleZeichenketteHbA1c
  /// <summary>
  /// Methode erstelleZeichenketteHbA1c
  ///
  /// Es wird der HbA1c-Wert und die aktuell in den Benutzereinstellungen eingestellten HbA1c-Einheit zurückgegeben.
  /// Optional werden die anderen HbA1c-Einheiten ergänzt.
  /// Am Beispiel Englisch "6,8 % (Verlauf vom 18.07.2021 13:13:18)".
  /// </summary>
  /// <param name="wert">Der auszugebende HbA1c-Wert</param>
  /// <param name="verl">Der auszugebende Verlauf</param>
  private string erstelleZeichenketteHbA1c(double wert, Verlauf verl)
  {
    // Value, short unit name and converted values joined by single spaces, e.g. 6.8 with unit "%"
    // gives "6,8 % " followed by the conversion text.
    return Umrechner.doubleToString(wert) + " " + AuswahlOption.holeAuswahlOptionKurz(verl.einheitendefinition.hba1c) + " " + verl.rechneHbA1cUm(wert);
  }
  #endregion

  #endregion
}
