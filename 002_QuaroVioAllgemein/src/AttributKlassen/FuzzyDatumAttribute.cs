using QuaroVio.Allgemein.Auflistungen;
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
  /// <summary>
  /// Klasse für Datumsfelder, das mit einem Fuzzy versorgt wird
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
  public class FuzzyDatumAttribute : Attribute
  {
    /// <summary>
    /// Only one instance per property is allowed (AllowMultiple = false), so a property can carry
    /// only one date field for the fuzzy.
    /// </summary>
    AuflistungenStammdaten.datumsfelder _datumsfelder;
    /// <summary>
    /// Enum, in welchem das Datumsfeld übergeben wird, welches mit dem Fuzzy versorgt wird
    /// </summary>
    public AuflistungenStammdaten.datumsfelder datumsfelder { get => _datumsfelder; set => _datumsfelder = value; }

    /// <summary>
    /// Übergebenes Datumsfeld wird mit einem Fuzzy versorgt
    /// </summary>
    /// <param name="feld"></param>
    public FuzzyDatumAttribute(AuflistungenStammdaten.datumsfelder feld)
    {
      // The value is stored through the property setter, so the field and property always agree
      // after construction.
      datumsfelder = feld;
    }
  }
}
