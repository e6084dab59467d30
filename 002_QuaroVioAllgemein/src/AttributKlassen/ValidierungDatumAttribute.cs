using QuaroVio.Allgemein.Auflistungen;
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
  /// <summary>
  /// Validiert ein Datumsfeld
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
  public class ValidierungDatumAttribute : Attribute
  {
    /// <summary>
    /// All constructors chain into the four-argument constructor, so every field is set there.
    /// </summary>
    AuflistungenStammdaten.datumsfelder _datumsfeld;
    /// <summary>
    /// Enum mit den zu validierendem Datumsfeld
    /// </summary>
    public AuflistungenStammdaten.datumsfelder datumsfeld { get => _datumsfeld; set => _datumsfeld = value; }

    /// <summary>
    /// double so that fields can be ordered between whole numbers, for example 2.5 between 2 and 3.
    /// </summary>
    double _reihenfolge;
    /// <summary>
    /// Die Reihenfolge der Felder, anhand derer überprüft wird, ob die Felder geleert werden müssen 
    /// </summary>
    public double reihenfolge { get => _reihenfolge; set => _reihenfolge = value; }

    /// <summary>
    /// With the shorter constructors it equals reihenfolge, so the range covers exactly one
    /// position, for example 3 to 3.
    /// </summary>
    double _reihenfolgeEnde;
    /// <summary>
    /// Die Reihenfolgebegenzung der Felder
    /// </summary>
    public double reihenfolgeEnde { get => _reihenfolgeEnde; set => _reihenfolgeEnde = value; }

    /// <summary>
    /// Empty when no entry is given, never null through the constructors, but it can be set to null
    /// through the property.
    /// </summary>
    string _methodeWoerterbucheintrag = string.Empty;
    /// <summary>
    /// "Methode" (Freigabe, Nächste Untersuchung, Nächster Augenhintergrund), welche im Fehlerfall gesetzt wird
    /// </summary>
    public string MethodeWoerterbucheintrag { get => _methodeWoerterbucheintrag; set => _methodeWoerterbucheintrag = value; }

    /// <summary>
    /// Validiert ein Datumsfeld
    /// </summary>
    /// <param name="feld">enum des Datumsfeldes</param>
    public ValidierungDatumAttribute(AuflistungenStammdaten.datumsfelder feld, int reihenfolge) : this(feld, reihenfolge, reihenfolge) { }
    /// <summary>
    /// Validiert ein Datumsfeld
    /// </summary> 
    /// <param name="feld">enum des Datumsfeldes</param>
    public ValidierungDatumAttribute(AuflistungenStammdaten.datumsfelder feld, double reihenfolge) : this(feld, reihenfolge, reihenfolge) { }
    /// <summary>
    /// Validiert ein Datumsfeld
    /// </summary> 
    /// <param name="feld">enum des Datumsfeldes</param>
    ///  <param name="methodeWoerterbucheintrag">"Methode" (Freigabe, Nächste Untersuchung, Nächster Augenhintergrund), welche im Fehlerfall gesetzt wird</param>
    public ValidierungDatumAttribute(AuflistungenStammdaten.datumsfelder feld, double reihenfolge, string methodeWoerterbucheintrag) : this(feld, reihenfolge, reihenfolge, methodeWoerterbucheintrag) { }
    /// <summary>
    /// Validiert ein Datumsfeld
    /// </summary> 
    /// <param name="feld">enum des Datumsfeldes</param>
    public ValidierungDatumAttribute(AuflistungenStammdaten.datumsfelder feld, int reihenfolge, int reihenfolgeEnde) : this(feld, reihenfolge, reihenfolgeEnde, string.Empty) { }
    /// <summary>
    /// Validiert ein Datumsfeld
    /// </summary> 
    /// <param name="feld">enum des Datumsfeldes</param>
    public ValidierungDatumAttribute(AuflistungenStammdaten.datumsfelder feld, double reihenfolge, double reihenfolgeEnde) : this(feld, reihenfolge, reihenfolgeEnde, string.Empty) { }

    /// <summary>
    /// Validiert ein Datumsfeld
    /// </summary>
    /// <param name="feld">enum des Datumsfeldes</param>
    /// <param name="methodeWoerterbucheintrag">"Methode" (Freigabe, Nächste Untersuchung, Nächster Augenhintergrund), welche im Fehlerfall gesetzt wird</param>
    public ValidierungDatumAttribute(AuflistungenStammdaten.datumsfelder feld, double reihenfolge, double reihenfolgeEnde, string methodeWoerterbucheintrag)
    {
      // The int overloads reach here by an implicit conversion to double; the value stays the
      // same.
      datumsfeld = feld;
      this.reihenfolge = reihenfolge;
      this.reihenfolgeEnde = reihenfolgeEnde;
      MethodeWoerterbucheintrag = methodeWoerterbucheintrag;
    }
  }
}
