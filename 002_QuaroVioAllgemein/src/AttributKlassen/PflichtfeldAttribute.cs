using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	/// <summary>
	/// Attribut zur Markierung, ob das Feld ein Pflichtfeld ist
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class PflichtfeldAttribute : Attribute
	{
		/// <summary>
		/// Marker without data; its presence alone makes the field required.
		/// </summary>
		public PflichtfeldAttribute() {}
	}
}
