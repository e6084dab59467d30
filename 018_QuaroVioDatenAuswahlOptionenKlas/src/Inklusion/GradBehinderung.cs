/*
 * Supplies the degree-of-disability options from the XML resource Inklusion.GradBehinderung,
 * either as a full list or as one option found by its storage value.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Inklusion
{
	#region Optionen Grad einer Behinderung

	[DataContract(Name = "option", Namespace = "")]
	public class GradBehinderung : AuswahlOption
	{
		public static GradBehinderungListe ladeListe()
		{
			return new DatenbehaelterXml<GradBehinderungListe, GradBehinderung>
			{
				xmlDatei = "Inklusion.GradBehinderung"
			}.ladeListe();
		}

		public static GradBehinderung holeOption(string wertSpeicherung)
		{
			// The inherited anpassungNumerischeSpeicherwerte adjusts the value first, and the
			// delegate below captures the reassigned parameter, so matching uses the adjusted
			// value, not the caller's raw string.
			wertSpeicherung = anpassungNumerischeSpeicherwerte(wertSpeicherung);
			return new DatenbehaelterXml<GradBehinderungListe, GradBehinderung>
			{
				xmlDatei = "Inklusion.GradBehinderung",
				predictorElement = delegate (GradBehinderung x)
				{
					return x.speicherWert == wertSpeicherung;
				}
			}.ladeDatensatz();
		}
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class GradBehinderungListe : List<GradBehinderung>
	{
	}
	#endregion
}
