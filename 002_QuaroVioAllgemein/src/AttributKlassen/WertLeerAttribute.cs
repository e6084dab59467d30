using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
  /// <summary>
  /// Werte, welche als leer deklariert werden sollen
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
  public class WertLeerAttribute : Attribute
  {
    /// <summary>
    /// Stays null when the parameterless constructor is used.
    /// </summary>
    string _wertLeer;
    /// <summary>
    /// Das Objekt ist Leer, wenn der hier übergebene Wert enthalten ist
    /// </summary>
    public string wertLeer { get => _wertLeer; set => _wertLeer = value; }

    /// <summary>
    /// True only with the parameterless constructor.
    /// </summary>
    bool _keinWert;
    /// <summary>
    /// Wenn gesetzt, dann wird überprüft auf enthaltene Zeichen (null oder empty)
    /// </summary>
    public bool keinWert { get => _keinWert; set => _keinWert = value; }

    /// <summary>
    /// Setzt den Status auf "keinWert" (enthält keine Zeichen)
    /// </summary>
    public WertLeerAttribute()
    {
      // Without an argument the only test is for null or empty text.
      keinWert = true;
    }
    /// <summary>
    /// Setzt den angegebenen String als Leer
    /// </summary>
    /// <param name="leererWert">Der Wert, der als "Leer" deklariert werden soll</param>
    public WertLeerAttribute(string leererWert)
    {
      wertLeer = leererWert;
    }
    /// <summary>
    /// Setzt den angegebenen Int als Leer
    /// </summary>
    /// <param name="leererWert">Der Wert, der als "Leer" deklariert werden soll</param>
    public WertLeerAttribute(int leererWert)
    {
      // Stored as text so that it can be compared in the same way as string values, for example 0
      // becomes "0".
      wertLeer = leererWert.ToString();
    }
  }
}
