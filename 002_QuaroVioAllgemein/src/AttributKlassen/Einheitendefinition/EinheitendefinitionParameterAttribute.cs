using System;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEinheitendefinition;

namespace QuaroVio.Allgemein.AttributKlassen.Einheitendefinition
{
	/// <summary>
	/// Ordnet die Eigenschaft mit den Einheitparametern einem Parameter der Einheitendefinition und
	/// dessen Bezeichnung (Feld param der Einheitendefinition) zu
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class EinheitendefinitionParameterAttribute : Attribute
	{
		einheitendefinitionParameter _parameter;
		string _bezeichnung;

		public einheitendefinitionParameter parameter { get => _parameter; set => _parameter = value; }

		public string bezeichnung { get => _bezeichnung; set => _bezeichnung = value; }

		/// <param name="tmpParameter">Parameter der Einheitendefinition</param>
		/// <param name="tmpBezeichnung">Bezeichnung des Parameters</param>
		public EinheitendefinitionParameterAttribute(einheitendefinitionParameter tmpParameter, string tmpBezeichnung)
		{
			parameter = tmpParameter;
			bezeichnung = tmpBezeichnung;
		}
	}
}
