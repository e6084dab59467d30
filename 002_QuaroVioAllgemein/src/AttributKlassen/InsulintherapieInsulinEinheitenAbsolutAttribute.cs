using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	/// <summary>
	/// Attribut zur späteren grafischen Darstellung
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class InsulintherapieInsulinEinheitenAbsolutAttribute : Attribute
	{
		/// <summary>
		/// Marker without data; only its presence on a property is evaluated.
		/// </summary>
		public InsulintherapieInsulinEinheitenAbsolutAttribute() { }
	}
}
