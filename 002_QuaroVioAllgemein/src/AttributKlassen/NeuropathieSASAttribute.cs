using static QuaroVio.Allgemein.Auflistungen.AuflistungenNeuropathie;
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	/// <summary>
	/// Attribut der SAS für den Neuropathie-Fragebogen
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class NeuropathieSASAttribute : Attribute
	{
		Fragebogen _fragebogen;
		/// <summary>
		/// Gibt an, bei welchem FRagebogen die SAS von Bedeutung ist
		/// </summary>
		public Fragebogen Fragebogen { get => _fragebogen; set => _fragebogen = value; }

		/// <summary>
		/// Question and question type are both required by the only constructor.
		/// </summary>
		SASFrage _sasFrage;
		public SASFrage SASFrage { get => _sasFrage; set => _sasFrage = value; }

		SASFrageArt _sasFrageArt;
		public SASFrageArt SASFrageArt { get => _sasFrageArt; set => _sasFrageArt = value; }

    /// <summary>
    /// All three values must be given; there is no shorter constructor.
    /// </summary>
    public NeuropathieSASAttribute(Fragebogen fragebogen, SASFrage sasFrage, SASFrageArt sasArt)
    {
      Fragebogen = fragebogen;
      SASFrage = sasFrage;
      SASFrageArt = sasArt;
    }
	}
}
