using System;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEinheitendefinition;

namespace QuaroVio.Allgemein.AttributKlassen.Einheitendefinition
{
	/// <summary>
	/// Ordnet die Eigenschaft mit der eingelesenen Einheit einem Parameter der Einheitendefinition zu
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class EinheitendefinitionEinheitAttribute : Attribute
	{
		einheitendefinitionParameter _parameter;

		public einheitendefinitionParameter parameter { get => _parameter; set => _parameter = value; }

		/// <param name="tmpParameter">Parameter der Einheitendefinition</param>
		public EinheitendefinitionEinheitAttribute(einheitendefinitionParameter tmpParameter)
		{
			parameter = tmpParameter;
		}
	}
}
