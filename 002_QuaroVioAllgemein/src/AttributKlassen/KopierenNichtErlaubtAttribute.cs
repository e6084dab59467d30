using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	/// <summary>
	/// Attribut, um Properties beim Kopieren von Daten auszuschließen
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class KopierenNichtErlaubtAttribute : Attribute
	{
    /// <summary>
    /// Marker without data; properties carrying it are left out when copying data.
    /// </summary>
    public KopierenNichtErlaubtAttribute() { }
	}
}
