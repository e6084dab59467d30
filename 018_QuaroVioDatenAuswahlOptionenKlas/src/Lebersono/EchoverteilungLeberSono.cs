/*
 * Supplies the echo-distribution options for liver sonography from SonographieLeber.Echoverteilung
 * through the class EchoverteilungLeber, either as a list or as one option matched by storage
 * value.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Lebersono
{
	#region Echoverteilung Sonographie Leber

	[DataContract(Name = "option", Namespace = "")]
	public class EchoverteilungLeber : AuswahlOption
	{
		public static EchoverteilungLeberListe ladeListe()
		{
			return new DatenbehaelterXml<EchoverteilungLeberListe, EchoverteilungLeber>
			{
				xmlDatei = "SonographieLeber.Echoverteilung"
			}.ladeListe();
		}

		public static EchoverteilungLeber holeOption(string wertSpeicherung)
		{
			// Each call builds a fresh container with its own predicate, so separate lookups with
			// different values never share a predicate.
			return new DatenbehaelterXml<EchoverteilungLeberListe, EchoverteilungLeber>
			{
				xmlDatei = "SonographieLeber.Echoverteilung",
				predictorElement = delegate (EchoverteilungLeber x)
				{
					return x.speicherWert == wertSpeicherung;
				}
			}.ladeDatensatz();
		}
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class EchoverteilungLeberListe : List<EchoverteilungLeber>
	{
	}

	#endregion
}
