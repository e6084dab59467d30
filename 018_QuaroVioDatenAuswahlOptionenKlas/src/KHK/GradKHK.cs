/*
 * Supplies the coronary stenosis grade options from the XML resource KHK.Grad, either as a list or
 * as one option picked by its storage value.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.KHK
{
	#region Schweregrad der Koronarstenosen

	[DataContract(Name = "option", Namespace = "")]
	public class GradKHK : AuswahlOption
	{
		public static GradKHKListe ladeListe()
		{
			return new DatenbehaelterXml<GradKHKListe, GradKHK>
			{
				xmlDatei = "KHK.Grad"
			}.ladeListe();
		}

		public static GradKHK holeOption(string wertSpeicherung)
		{
			// The predicate is tested against each loaded option, and a null argument matches only
			// an option whose speicherWert is also null.
			return new DatenbehaelterXml<GradKHKListe, GradKHK>
			{
				xmlDatei = "KHK.Grad",
				predictorElement = delegate (GradKHK x)
				{
					return x.speicherWert == wertSpeicherung;
				}
			}.ladeDatensatz();
		}
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class GradKHKListe : List<GradKHK>
	{
	}

	#endregion
}
