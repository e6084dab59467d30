using System;
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Proxy.Funktionen;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckDDGAnerkennungStatistik
///
/// ViewModel für den Druck der Praxisstatistik für das DDG-Anerkennungsverfahren
/// </summary>
public class VmDruckDDGAnerkennungStatistik : VmDruckBasis
{
  #region Konstruktoren

  /// <summary>
  /// Konstruktor VmDruckDDGAnerkennungStatistik
  ///
  /// Klassenkonstruktor
  /// </summary>
  public VmDruckDDGAnerkennungStatistik()
  {
    string ddgStatistik = DdgAnerkennung.ddgAnerkennungLadeErgebnis(true, AuflistungenDdgAnerkennung.artDdgAnerkennung.statistikVerfahren);

    // Each line of the stored result becomes a list entry for printing; empty lines are kept
    // (StringSplitOptions.None), so the layout of the text is preserved. A trailing line break
    // yields a final empty entry.
    letzteBerechnungZeilen = ddgStatistik.Split(new[] { Environment.NewLine }, StringSplitOptions.None).ToList();
  }

  #endregion

  #region Eigenschaften

  #region Eigenschaft letzteBerechnungZeilen

  /// <summary>
  /// Eigenschaft letzteBerechnungZeilen
  ///
  /// Statistik der letzten Berechnung.
  /// </summary>
  private List<string> _letzteBerechnungZeilen;
  public List<string> letzteBerechnungZeilen
  {
    get
    {
      return _letzteBerechnungZeilen;
    }
    set
    {
      _letzteBerechnungZeilen = value;
    }
  }

  #endregion

  #endregion
}
