using static QuaroVio.Allgemein.Auflistungen.AuflistungenNeuropathie;
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
	/// <summary>
	/// Attribut für die Fragen des Neueropathie-Fragebogens
	/// </summary>
	[AttributeUsage( AttributeTargets.Property, Inherited = false, AllowMultiple = false )]
	public class NeuropathieFragebogenAttribute : Attribute
	{
		/// <summary>
		/// Set by every constructor, so it is always given explicitly.
		/// </summary>
		Fragebogen _fragebogen;
		/// <summary>
		/// Gibt an, zu welchem Fragebogen die Frage gehört (am Ende was, kann man nicht beantworten)
		/// </summary>
		public Fragebogen Fragebogen { get => _fragebogen; set => _fragebogen = value; }

		/// <summary>
		/// Defaults to NSSPunkte.Keine when only the questionnaire is given.
		/// </summary>
		NSSPunkte _nssPunkte;
		/// <summary>
		/// Gibt an, ob der Aspekt oder die Summe des Aspektes gewertet wird
		/// </summary>
		public NSSPunkte NSSPunkte { get => _nssPunkte; set => _nssPunkte = value; }

		/// <summary>
		/// Nullable so that "no points given" (null) can be told apart from 0 points; only the
		/// three-argument constructor sets it.
		/// </summary>
		int? _punkte;
		/// <summary>
		/// Punkte, welche der Aspekt / die Summe enthält
		/// </summary>
		public int? Punkte { get => _punkte; set => _punkte = value; }

		/// <summary>
		/// Attribut für die Fragen des Neueropathie-Fragebogens
		/// </summary>
		/// <param name="fragebogen">Fragebogen, zu welchem die Frage gehört</param>
		public NeuropathieFragebogenAttribute ( Fragebogen fragebogen )
		{
			Fragebogen = fragebogen;
			// Explicitly Keine instead of relying on the enum default, so the meaning does not
			// depend on the enum's order.
			NSSPunkte = NSSPunkte.Keine;
		}
		/// <summary>
		/// Attribut für die Fragen des Neueropathie-Fragebogens
		/// </summary>
		/// <param name="fragebogen">Fragebogen, zu welchem die Frage gehört</param>
		/// <param name="nssPunkte">Gibt an, ob der Aspekt oder die Summe des Aspektes gewertet wird</param>
		public NeuropathieFragebogenAttribute ( Fragebogen fragebogen, NSSPunkte nssPunkte )
		{
			Fragebogen = fragebogen;
			NSSPunkte = nssPunkte;
		}

		/// <summary>
		/// Attribut für die Fragen des Neueropathie-Fragebogens
		/// </summary>
		/// <param name="fragebogen">Fragebogen, zu welchem die Frage gehört</param>
		/// <param name="nssPunkte">Gibt an, ob der Aspekt oder die Summe des Aspektes gewertet wird</param>
		/// <param name="punkte">Punkte, welche der Aspekt / die Summe enthält</param>
		public NeuropathieFragebogenAttribute ( Fragebogen fragebogen, NSSPunkte nssPunkte, int punkte )
		{
			Fragebogen = fragebogen;
			NSSPunkte = nssPunkte;
			// The int argument is stored as int?, so a point value of 0 is still recorded as a
			// value.
			Punkte = punkte;
		}
	}
}
