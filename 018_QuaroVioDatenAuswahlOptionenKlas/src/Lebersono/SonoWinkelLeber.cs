/*
 * Supplies the angle options for liver sonography from the XML resource SonographieLeber.Winkel,
 * either as a list or as one option whose speicherWert equals the given string.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Lebersono
{
	#region Winkel Sonographie Leber

	[DataContract(Name = "option", Namespace = "")]
	public class SonoWinkelLeber : AuswahlOption
	{
		public static SonoWinkelLeberListe ladeListe()
		{
			return new DatenbehaelterXml<SonoWinkelLeberListe, SonoWinkelLeber>
			{
				xmlDatei = "SonographieLeber.Winkel"
			}.ladeListe();
		}

		public static SonoWinkelLeber holeOption(string wertSpeicherung)
		{
			// The comparison is exact and case-sensitive, so extra spaces or different casing in
			// wertSpeicherung find no option.
			return new DatenbehaelterXml<SonoWinkelLeberListe, SonoWinkelLeber>
			{
				xmlDatei = "SonographieLeber.Winkel",
				predictorElement = delegate (SonoWinkelLeber x)
				{
					return x.speicherWert == wertSpeicherung;
				}
			}.ladeDatensatz();
		}
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class SonoWinkelLeberListe : List<SonoWinkelLeber>
	{
	}

	#endregion

}
