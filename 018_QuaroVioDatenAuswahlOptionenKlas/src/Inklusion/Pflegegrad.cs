/*
 * Supplies the care-level options from the XML resource Inklusion.Pflegegrad, either as a full
 * list or as one option whose storage value equals the given string.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Inklusion
{
	#region Optionen Pflegegrad

	[DataContract(Name = "option", Namespace = "")]
	public class Pflegegrad : AuswahlOption
	{
		public static PflegegradListe ladeListe()
		{
			return new DatenbehaelterXml<PflegegradListe, Pflegegrad>
			{
				xmlDatei = "Inklusion.Pflegegrad"
			}.ladeListe();
		}

		public static Pflegegrad holeOption(string wertSpeicherung)
		{
			// Matching is a plain ordinal string comparison on speicherWert with no adjustment, so
			// the caller's value must be written exactly as stored.
			return new DatenbehaelterXml<PflegegradListe, Pflegegrad>
			{
				xmlDatei = "Inklusion.Pflegegrad",
				predictorElement = delegate (Pflegegrad x)
				{
					return x.speicherWert == wertSpeicherung;
				}
			}.ladeDatensatz();
		}
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class PflegegradListe : List<Pflegegrad>
	{
	}

	#endregion
}
