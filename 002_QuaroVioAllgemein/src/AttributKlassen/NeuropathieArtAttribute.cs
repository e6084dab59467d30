using static QuaroVio.Allgemein.Auflistungen.AuflistungenNeuropathie;
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	/// <summary>
	/// Attribut zur Unterscheidung zu welcher Art die Parameter angezeigt werden sollen
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class NeuropathieArtAttribute : Attribute
	{
		/// <summary>
		/// The only constructor requires the type, so it is always given explicitly.
		/// </summary>
		artNeuropathie _art;

		public artNeuropathie art { get => _art; set => _art = value; }

		/// <summary>
		/// Attribut zur Unterscheidung zu welcher Art die Parameter angezeigt werden sollen
		/// </summary>
		/// <param name="tmpArt">Art der Neuropathie</param>
		public NeuropathieArtAttribute(artNeuropathie tmpArt)
		{
			art = tmpArt;
		}
	}
}
