/*
 * Declares a marker attribute without data, limited to one use per property and not inherited by
 * overriding properties.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	/// <summary>
	/// Validierung
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class StammSeitWannInLandEinrichtungAttribute : Attribute
	{
	  public StammSeitWannInLandEinrichtungAttribute() { }
	}
}
