/*
 * Supplies the echogenicity options for liver sonography from the XML resource
 * SonographieLeber.Echogenitaet, either as the full list or as one option selected by storage
 * value.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Lebersono
{
	#region Echogenität Sonographie Leber

	[DataContract(Name = "option", Namespace = "")]
	public class EchogenitaetLeberSono : AuswahlOption
	{
		public static EchogenitaetLeberSonoListe ladeListe()
		{
			return new DatenbehaelterXml<EchogenitaetLeberSonoListe, EchogenitaetLeberSono>
			{
				xmlDatei = "SonographieLeber.Echogenitaet"
			}.ladeListe();
		}

		public static EchogenitaetLeberSono holeOption(string wertSpeicherung)
		{
			// The same resource name appears in ladeListe, and the two strings must agree, or the
			// lookup would search a different set than the one offered for selection.
			return new DatenbehaelterXml<EchogenitaetLeberSonoListe, EchogenitaetLeberSono>
			{
				xmlDatei = "SonographieLeber.Echogenitaet",
				predictorElement = delegate (EchogenitaetLeberSono x)
				{
					return x.speicherWert == wertSpeicherung;
				}
			}.ladeDatensatz();
		}
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class EchogenitaetLeberSonoListe : List<EchogenitaetLeberSono>
	{
	}

	#endregion
}
