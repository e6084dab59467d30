using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	/// <summary>
	/// Validierung, ob ein Feld ein Überweisungsfeld ist, also im Formular unter Untersuchung anzeig werden soll 
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class IstUeberweisungAttribute : Attribute
	{
    /// <summary>
    /// Marker without data; only its presence on a property is evaluated.
    /// </summary>
    public IstUeberweisungAttribute() { }
  }
}
