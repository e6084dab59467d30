using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	/// <summary>
	/// Attribut, um das passende Präparat zu setzen
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class InsulintherapiePraeparatAttribute : Attribute
	{
		/// <summary>
		/// Marker without data; only its presence on a property is evaluated.
		/// </summary>
		public InsulintherapiePraeparatAttribute () { }
	}
}
