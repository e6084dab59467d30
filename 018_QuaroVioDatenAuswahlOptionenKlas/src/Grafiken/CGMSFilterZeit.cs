/*
 * Loads the CGMS chart's time-filter options from the XML resource Grafiken.CGMSFilterZeit, either
 * as a whole list or as the single option whose key matches.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;



namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Grafiken
{
	#region Filterelemente CGMS Verlaufsgrafik, Tag Nacht, Zeitbereich, woche
	[DataContract(Name = "option", Namespace = "")]
	public class CGMSFilterZeit : AuswahlOption
	{
		public static CGMSFilterZeitListe ladeListe()
		{
			return new DatenbehaelterXml<CGMSFilterZeitListe, CGMSFilterZeit>
			{
				xmlDatei = "Grafiken.CGMSFilterZeit"
			}.ladeListe();
		}

		/// <summary>
		/// Unlike most option classes, this lookup matches the integer key schluessel, not the
		/// storage value, and each call builds its own container with its own predicate.
		/// </summary>
		public static CGMSFilterZeit holeOption(int schluesselOption)
		{
			return new DatenbehaelterXml<CGMSFilterZeitListe, CGMSFilterZeit>
			{
				xmlDatei = "Grafiken.CGMSFilterZeit",
				predictorElement = delegate (CGMSFilterZeit x)
				{
					return x.schluessel == schluesselOption;
				}
			}.ladeDatensatz();
		}
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class CGMSFilterZeitListe : List<CGMSFilterZeit>
	{
	}
	#endregion
}
