/*
 * Declares a marker attribute without data; only its presence on a property carries meaning.
 */
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class PruefeFuesseUntersuchtAttribute : Attribute
	{
    public PruefeFuesseUntersuchtAttribute() { }
	}
}
