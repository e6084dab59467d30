/*
 * Supplies the yes/no/unknown options for an acute ulcer from Makroangiopathie.UlkusAkut and
 * builds short display texts from them. The text helpers pass holeOption as a resolver to
 * inherited base methods. A missing value can be replaced by the stored unknown option.
 */
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Makroangiopathie
{
	#region Makroangiopathie - Ulkus akut

	[DataContract(Name = "option", Namespace = "")]
	public class UlkusAkut : JaNeinUnbekannt
	{
		public static UlkusAkutListe ladeListe()
		{
			return new DatenbehaelterXml<UlkusAkutListe, UlkusAkut>
			{
				xmlDatei = "Makroangiopathie.UlkusAkut"
			}.ladeListe();
		}

		public static UlkusAkut holeOptionUnbekannt()
		{
			return holeOption(SPEICHERWERTUNBEKANNT);
		}

		public static UlkusAkut holeOption(string wertSpeicherung)
		{
			return new DatenbehaelterXml<UlkusAkutListe, UlkusAkut>
			{
				xmlDatei = "Makroangiopathie.UlkusAkut",
				predictorElement = delegate (UlkusAkut x)
				{
					return x.speicherWert == wertSpeicherung;
				}
			}.ladeDatensatz();
		}

		public static string holeAusgabeUlkusAkutRechtsLinksKurz(string zeichenkette)
		{
			return holeAusgabeRechtsLinks(zeichenkette, holeUlkusAkutBezeichnungKurz);
		}

		public static string holeUlkusAkutBezeichnungKurz(string speicherWert)
		{
			// Passing holeOption makes the inherited helper resolve the storage value against this
			// class's own XML file.
			return holeAuswahlOptionBezeichnungKurz(speicherWert, holeOption);
		}
		

		public static bool istWertJa(JaNeinUnbekannt tmpJaNeinUnbekannt ) 
		{
			// A storage value of j, t or o counts as yes. Every other value, including unknown,
			// yields false, and any JaNeinUnbekannt is accepted here, not only UlkusAkut.
			return holeAuswahlSpeicherWert(tmpJaNeinUnbekannt).inListe(new string[] { "j", "t", "o" });
		}

		public static UlkusAkut setzeStandardwertUnbekannt(UlkusAkut eigenschaft)
		{
			if ((AuswahlOption)eigenschaft == null)
			{
				eigenschaft = holeOptionUnbekannt();
			}
			return eigenschaft;
		}
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class UlkusAkutListe : List<UlkusAkut>
	{
	}
	#endregion
}
