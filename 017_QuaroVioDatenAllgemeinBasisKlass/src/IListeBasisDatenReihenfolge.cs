using System;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
  /// <summary>
  /// Liste mit Datensätzen, welche eine Reihenfolge haben.
  /// </summary>
  public interface IListeBasisDatenReihenfolge<TBasisDatenReihenfolge> : IListeBasisDatenDatensatz<TBasisDatenReihenfolge>, IListeBasisDaten<TBasisDatenReihenfolge> where TBasisDatenReihenfolge : IBasisDatenReihenfolge, IBasisDatenDatensatz, IBasisDaten
  {
    /// <summary>
    /// Funktion um Reihenfolge der Klasse zu holen
    /// </summary>
    Func<TBasisDatenReihenfolge, int> EigenschaftSortierungReihenfolge { get; }
    /// <summary>
    /// Sortiert die Liste nach Reihenfolgenfolge
    /// </summary>
    void SortiereReihenfolge();
    /// <summary>
    /// Passt die Reihenfolgen an, so das diese alle sinnvoll (1 größer als vorher gesetzt) sind
    /// </summary>
    void PasseReihenfolgeAn();
    /// <summary>
    /// Holt die Maximale Reihenfolge aus der Liste heraus
    /// </summary>
    int HoleMaximaleReihenfolge();
  }
}
