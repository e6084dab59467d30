/*
 * Supplies the echocardiography options of the KHK module from the XML resource
 * KHK.EchoSystolisch, either as a full list or as one option matched by storage value.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.KHK
{
	#region Echokardiographie

	[DataContract(Name = "option", Namespace = "")]
	public class EchokardiographieKHK : AuswahlOption
	{
		public static EchokardiographieKHKListe ladeListe()
		{
			return new DatenbehaelterXml<EchokardiographieKHKListe, EchokardiographieKHK>
			{
				xmlDatei = "KHK.EchoSystolisch"
			}.ladeListe();
		}

		public static EchokardiographieKHK holeOption(string wertSpeicherung)
		{
			// The resource name differs from the class name, so renaming the XML file means
			// changing both methods together.
			return new DatenbehaelterXml<EchokardiographieKHKListe, EchokardiographieKHK>
			{
				xmlDatei = "KHK.EchoSystolisch",
				predictorElement = delegate (EchokardiographieKHK x)
				{
					return x.speicherWert == wertSpeicherung;
				}
			}.ladeDatensatz();
		}
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class EchokardiographieKHKListe : List<EchokardiographieKHK>
	{
	}
	#endregion
}
