/*
 * Declares a marker attribute without data, usable once per property.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class InsulintherapieKorrekturfaktorAttribute : Attribute
	{
	}
}
