using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
  /// <summary>
  /// Felder, welche das Bundesland bzw. Zugewanderte Landeskürzel enthalten, bekommen dieses Attribut, und können anschließend vernünftig validiert werden
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
  public class StammGeburtslandAttribute : Attribute
  {
    /// <summary>
    /// Marker without data; validation reads only its presence.
    /// </summary>
    public StammGeburtslandAttribute() { }
  }
}
