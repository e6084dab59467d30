using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
  /// <summary>
  /// Fühwert, welches sich selber berechnet 
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
  public class WertBerechnetAttribute : Attribute
  {
    public WertBerechnetAttribute() { }
  }
}
