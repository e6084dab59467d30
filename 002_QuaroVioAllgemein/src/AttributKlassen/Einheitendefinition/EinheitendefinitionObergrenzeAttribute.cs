using System;

namespace QuaroVio.Allgemein.AttributKlassen.Einheitendefinition
{
	/// <summary>
	/// Kennzeichnet in einem Einheitparameter das Feld mit der Obergrenze
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class EinheitendefinitionObergrenzeAttribute : Attribute
	{
	}
}
