using System;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
  /// <summary>
  /// Liste mit Datensätzen, welche Personenbezogene Daten haben.
  /// Dabei sind die Daten bereits vorsortiert (nicht sortierte Listen kennen können sinnvoll sein)
  /// </summary>
  public interface IListeBasisDatenPerson<TBasisDatenPerson> : IListeBasisDaten<TBasisDatenPerson> where TBasisDatenPerson : IBasisDatenPerson
  {
    /// <summary>
    /// Funktion um den Vornamen aus der Klasse zu holen
    /// </summary>
    Func<TBasisDatenPerson, string> EigenschaftSucheVorname { get; }
    /// <summary>
    /// Funktion um den Nachnamen aus der Klasse zu holen
    /// </summary>
    Func<TBasisDatenPerson, string> EigenschaftSucheNachname { get; }
  }
}
