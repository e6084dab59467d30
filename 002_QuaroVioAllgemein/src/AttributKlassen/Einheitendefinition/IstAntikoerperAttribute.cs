using System;

namespace QuaroVio.Allgemein.AttributKlassen.Einheitendefinition
{
	/// <summary>
	/// Kennzeichnet in der Einheitendefinition die Parameter der Antikörper (Immunologie)
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class IstAntikoerperAttribute : Attribute
	{
	}
}
