using static QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten;
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
  /// <summary>
  /// Alle Felder, welche mit diesem Attribut gesetzt werden, sind abhängig vom Geschlecht.
  /// Werden die Felder im Formular ausgeblendet, wird der Wert aus diesem Attribut gesetzt
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
  public class IstGeschlechtAbhaengigAttribute : Attribute
  {
    /// <summary>
    /// Each constructor sets only one of the two values; the other stays at its enum default.
    /// </summary>
    geschlecht _geschlecht;

    /// <summary>
    /// Der Wert, welcher ungesetzten Feldern verpasst werden soll
    /// </summary>
    public geschlecht Geschlecht { get => _geschlecht; set => _geschlecht = value; }
    /// <summary>
    /// Der Wert, welcher ungesetzten Feldern verpasst werden soll
    /// </summary>
    public GeschlechtBiologisch GeschlechtBiologisch { get => _geschlechtBiologisch; set => _geschlechtBiologisch = value; }

    /// <summary>
    /// Readers cannot tell which constructor was used except by comparing against the enum
    /// defaults.
    /// </summary>
    GeschlechtBiologisch _geschlechtBiologisch;
    /// <summary>
    /// Das Feld ist vom Geschlecht abhängig
    /// </summary>
    /// <param name="geschlecht">Im normalfall weiblich</param>
    public IstGeschlechtAbhaengigAttribute(geschlecht geschlecht)
    {
      // GeschlechtBiologisch is not set here and keeps the default value of its enum.
      Geschlecht = geschlecht;
    }
    /// <summary>
    /// Das Feld ist aufgrund des biologischen Wertes vom Geschlecht abhängig
    /// </summary>
    /// <param name="geschlecht">Im normalfall weiblich</param>
    public IstGeschlechtAbhaengigAttribute(GeschlechtBiologisch geschlecht)
    {
      // Geschlecht is not set here and keeps the default value of its enum.
      GeschlechtBiologisch = geschlecht;
    }
  }
}
