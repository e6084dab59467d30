using System;
using System.Collections.Generic;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
  /// <summary>
  /// Interface zu Listen Basierend auf generischen Datentyp.
  /// Die Listen sollten auch iListe von Listen Implementieren
  /// </summary>
  public interface IListeBasisDaten<TBasisdaten> : IList<TBasisdaten> where TBasisdaten : IBasisDaten
  {
    /// <summary>
    /// Erstellt eine Liste - welche die Suchkriterien erfüllen.
    /// </summary>
    /// <param name="finterfunktion">Suchkriterium</param>
    /// <returns>Liste mit gefundenen Datensätzen</returns>
    IList<TBasisdaten> filtereListe(Func<TBasisdaten, bool> finterfunktion);
    /// <summary>
    /// Erstellt eine Liste der Datensätze - wo ein Eigenschaft mit der Zeichenkette startet - nach der Zeckenkette wird gesucht.
    /// </summary>
    /// <param name="holeEigenschaft">Eigenschaft welche abgefragt werden soll</param>
    /// <param name="suchKriterium">Zeichenkette, nach welcher der Datensatz starten soll</param>
    /// <returns>Liste mit gefundenen Datensätzen</returns>
    IList<TBasisdaten> SucheZeichenketteAnfang(Func<TBasisdaten, String> holeEigenschaft, String suchKriterium);
    /// <summary>
    /// Erstellt eine Liste der Datensätze - wo eine Eigenschaft die Zeichenkette genau irgendwo Enthält - nach der Zeckenkette wird gesucht.
    /// </summary>
    /// <param name="holeEigenschaft">Eigenschaft welche abgefragt werden soll</param>
    /// <param name="suchKriterium">Zeichenkette, welche im Datensatz enthalten sein sollte</param>
    /// <returns>Liste mit gefundenen Datensätzen</returns>
    IList<TBasisdaten> SucheZeichenketteKomplett(Func<TBasisdaten, String> holeEigenschaft, String suchKriterium);
    /// <summary>
    /// Fügt der Liste, eine andere Liste von Datensätzen hinzu.
    /// </summary>
    /// <param name="listeDatensaetze">Datensätze</param>
    void AddRange(IEnumerable<TBasisdaten> listeDatensaetze);
    /// <summary>
    /// Sortiert die Liste heraus
    /// </summary>
    /// <param name="vergleich">Normale Funktion welche 2 gegebene Eigenschaften vergleicht.  
    ///   Bezugsobjekt von this. 
    ///    compareTo(T other)
    ///   Rückgabe intercompareTo(T other);
    ///   &lt; 0: This kommt früher dran
    ///   &gt; 0: Other kommt vorher
    ///   = 0 : gleichwertig
    /// </param>
    void Sortiere(Comparison<TBasisdaten> vergleich);
    /// <summary>
    /// Sucht den Datensatz heraus bzw nimmt den ersten Datensatz zu diesem Kriterium
    /// </summary>
    /// <param name="suchkriterium">Suchkriterium</param>
    /// <returns>Gefundener Datensatz</returns>
    TBasisdaten Find(Predicate<TBasisdaten> suchkriterium);
  }
}
