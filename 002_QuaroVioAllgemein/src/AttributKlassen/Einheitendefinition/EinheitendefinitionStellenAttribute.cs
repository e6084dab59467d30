using System;

namespace QuaroVio.Allgemein.AttributKlassen.Einheitendefinition
{
	/// <summary>
	/// Kennzeichnet in einem Einheitparameter das Feld mit dem Eingabeformat (Stellen)
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class EinheitendefinitionStellenAttribute : Attribute
	{
	}
}
