using System;
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;

using QuaroVio.Proxy.Funktionen;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Client.Druck.ViewModels;

/// <summary>
/// Klasse VmDruckDDGAnerkennungUnvollstaendig
///
/// ViewModel für den Druck der unvollständigen Ergebnisse für das DDG-Anerkennungsverfahren
/// </summary>
public class VmDruckDDGAnerkennungUnvollstaendig : VmDruckBasis
{
  #region Konstruktoren

  /// <summary>
  /// Konstruktor VmDruckDDGAnerkennungUnvollstaendig
  ///
  /// Klassenkonstruktor
  /// </summary>
  public VmDruckDDGAnerkennungUnvollstaendig()
  {
    // Same call as for the statistics, but with false, which gives the list of incomplete results
    // instead.
    string ddgUnvollstaendig = DdgAnerkennung.ddgAnerkennungLadeErgebnis(false, AuflistungenDdgAnerkennung.artDdgAnerkennung.statistikVerfahren);

    // Split into lines, keeping empty lines, so the printout follows the layout of the loaded
    // text.
    letzteBerechnungZeilen = ddgUnvollstaendig.Split(new[] { Environment.NewLine }, StringSplitOptions.None).ToList();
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
