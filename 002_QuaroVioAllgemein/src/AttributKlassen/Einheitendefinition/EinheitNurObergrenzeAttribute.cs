using System;

namespace QuaroVio.Allgemein.AttributKlassen.Einheitendefinition
{
	/// <summary>
	/// Kennzeichnet einen Parameter der Einheitendefinition, zu dem nur die Obergrenze angegeben wird
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class EinheitNurObergrenzeAttribute : Attribute
	{
	}
}
