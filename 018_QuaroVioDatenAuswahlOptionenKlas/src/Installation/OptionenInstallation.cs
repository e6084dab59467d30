/*
 * Supplies the installation-type options from the XML resource Installation.OptionenInstallation,
 * either all of them or the one whose storage value matches.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Erweiterungen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Installation
{
	#region Installationsart

	[DataContract(Name = "option", Namespace = "")]
	public class OptionenInstallation : AuswahlOption
	{
		public static OptionenInstallationListe ladeListe()
		{
			return new DatenbehaelterXml<OptionenInstallationListe, OptionenInstallation>
			{
				xmlDatei = "Installation.OptionenInstallation"
			}.ladeListe();
		}

		public static OptionenInstallation holeOption(string wertSpeicherung)
		{
			// Both methods must name the same XML resource. Each call creates its own container,
			// so ladeListe and holeOption share no loaded state.
			return new DatenbehaelterXml<OptionenInstallationListe, OptionenInstallation>
			{
				xmlDatei = "Installation.OptionenInstallation",
				predictorElement = delegate (OptionenInstallation x)
				{
					return x.speicherWert == wertSpeicherung;
				}
			}.ladeDatensatz();
		}
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class OptionenInstallationListe : List<OptionenInstallation>
	{
	}
	#endregion
}
