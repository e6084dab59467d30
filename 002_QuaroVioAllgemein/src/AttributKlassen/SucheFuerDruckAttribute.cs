using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
  /// <summary>
  /// Attribut zur Markierung, welche Felder beim Suchen der Patienten mit einbezogen werden sollen
  /// </summary>
  [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
  public class SucheFuerDruckAttribute : Attribute
  {
    /// <summary>
    /// Only on fields, for example enum members, not on properties.
    /// </summary>
    public SucheFuerDruckAttribute() { }
  }
}
