using static QuaroVio.Allgemein.Auflistungen.AuflistungenSchwangerschaft;
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	/// <summary>
	/// Attribut zur Verteilung auf der Maske (links/rechts)
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class SchwangerschaftFehlbildungAttribute : Attribute
	{
		/// <summary>
		/// The only member that is always set explicitly.
		/// </summary>
		artFehlbildung _art;
		/// <summary>
		/// Gibt Art der Fehlbildung an
		/// </summary>
		public artFehlbildung art { get => _art; set => _art = value; }

		/// <summary>
		/// -1 means no explicit display order was given.
		/// </summary>
		int _reihenfolge;
		/// <summary>
		/// Gibt die Anzeigereihenfolge an (da nicht in der Reihenfolge, wie im Auflistung)
		/// </summary>
		public int reihenfolge { get => _reihenfolge; set => _reihenfolge = value; }

		/// <summary>
		/// Attribut zur Verteilung auf der Maske (links/rechts)
		/// </summary>
		/// <param name="tmpArt">Art der Fehlbildung</param>
		public SchwangerschaftFehlbildungAttribute(artFehlbildung tmpArt)
			:this (tmpArt, -1)
		{
		}
		/// <summary>
		/// Attribut zur Verteilung auf der Maske (links/rechts)
		/// </summary>
		/// <param name="tmpArt">Art der Fehlbildung</param>
		/// <param name="i">Anzeigereihenfolge</param>
		public SchwangerschaftFehlbildungAttribute(artFehlbildung tmpArt, int i )
		{
			art = tmpArt;
			// The order is taken as given; no check for negative values or duplicates.
			reihenfolge = i;
		}
	}
}
