using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	/// <summary>
	/// Feld wird gegen den Wert, wann Einrichtung im Land überprüft 
	/// </summary>
	[AttributeUsage( AttributeTargets.Property , Inherited = false, AllowMultiple = false )]
	public class StammInLandEinrichtungGeborenAttribute : Attribute
	{
    /// <summary>
    /// Marker without data; only its presence on a property is evaluated.
    /// </summary>
    public StammInLandEinrichtungGeborenAttribute() { }
	}
}
