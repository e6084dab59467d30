using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	/// <summary>
	/// Markiert Felder, welche vom Benutzer anpassbar sind
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class VomBenutzerAenderbarAttribute : Attribute
	{
		/// <summary>
		/// Can only be set as a named argument, because the constructor takes no parameters.
		/// </summary>
		bool _validierungWennAndereFelderAusgefuellt;
		/// <summary>
		/// Falles gesetzt, werden die Felder nur validiert und angezeigt, wenn noch nicht die gespeicherten Daten geladen wurden
		/// </summary>
		public bool validierungWennAndereFelderAusgefuellt { get => _validierungWennAndereFelderAusgefuellt; set => _validierungWennAndereFelderAusgefuellt = value; }

    /// <summary>
    /// The flag stays false unless it is set as a named argument.
    /// </summary>
    public VomBenutzerAenderbarAttribute() { }
	}
}
