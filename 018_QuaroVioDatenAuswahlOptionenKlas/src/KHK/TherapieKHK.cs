/*
 * Supplies the KHK therapy options from KHK.Therapie and tells whether a chosen therapy is a stent
 * by comparing its key with two fixed keys.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Erweiterungen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.KHK
{
	#region Therapie der KHK

	[DataContract(Name = "option", Namespace = "")]
	public class TherapieKHK : AuswahlOption
	{
		/// <summary>
		/// Keys 4 and 5 must stay in step with the keys of the matching entries in the KHK.Therapie
		/// data.
		/// </summary>
		private const int SCHLUESSELPCISTENTUNBESCHICHTET = 4;
		private const int SCHLUESSELPCISTENTBESCHICHTET = 5;

		public static TherapieKHKListe ladeListe()
		{
			return new DatenbehaelterXml<TherapieKHKListe, TherapieKHK>
			{
				xmlDatei = "KHK.Therapie"
			}.ladeListe();
		}

		public static TherapieKHK holeOption(string wertSpeicherung)
		{
			return new DatenbehaelterXml<TherapieKHKListe, TherapieKHK>
			{
				xmlDatei = "KHK.Therapie",
				predictorElement = delegate (TherapieKHK x)
				{
					return x.speicherWert == wertSpeicherung;
				}
			}.ladeDatensatz();
		}

		public static bool istStent(TherapieKHK therapieKHK)
		{
			// Checks the option's key, not its storage value: key 5 yields true, key 3 yields
			// false.
			return holeAuswahlOptionSchluessel(therapieKHK).inListe(new int[] { SCHLUESSELPCISTENTUNBESCHICHTET, SCHLUESSELPCISTENTBESCHICHTET });
		}
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class TherapieKHKListe : List<TherapieKHK>
	{
	}
	#endregion
}
