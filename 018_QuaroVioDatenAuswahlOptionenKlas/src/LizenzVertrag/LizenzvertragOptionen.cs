/*
 * Supplies the licence-agreement choices from Lizenzvertrag.LizenzvertragOptionen and classifies a
 * chosen option by its key as rejected or accepted. The constants fix the keys for reject, test
 * and accept, plus the storage value of the reject option. The two checks do not cover every case:
 * an option with the test key 1 counts as neither rejected nor accepted.
 */
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.LizenzVertrag
{
	#region Optionen Lizenzvertrag

	[DataContract(Name = "option", Namespace = "")]
	public class LizenzvertragOptionen : AuswahlOption
	{
		public const string SPEICHERWERTOPTIONLIZENZVERTRAGABLEHNEN = "0";
		public const int SCHLUESSELOPTIONLIZENZVERTRAGABLEHNEN = 0;
		public const int SCHLUESSELOPTIONLIZENZVERTRAGTESTEN = 1;
		public const int SCHLUESSELOPTIONLIZENZVERTRAGANNEHMEN = 2;
		
		public static LizenzvertragOptionenListe ladeListe()
		{
			return new DatenbehaelterXml<LizenzvertragOptionenListe, LizenzvertragOptionen>
			{
				xmlDatei = "Lizenzvertrag.LizenzvertragOptionen"
			}.ladeListe();
		}

		public static LizenzvertragOptionen holeOption(string wertSpeicherung)
		{
			return new DatenbehaelterXml<LizenzvertragOptionenListe, LizenzvertragOptionen>
			{
				xmlDatei = "Lizenzvertrag.LizenzvertragOptionen",
				predictorElement = delegate (LizenzvertragOptionen x)
				{
					return x.speicherWert == wertSpeicherung;
				}
			}.ladeDatensatz();
		}

		public static bool istLizenzvertragAbgelehnt(LizenzvertragOptionen lizenzvertragOptionen)
        {
			// Key -1 counts as rejected alongside the reject key 0, so both yield true, while 1
			// and 2 yield false.
			return holeAuswahlOptionSchluessel(lizenzvertragOptionen).inListe(new int[] { -1, SCHLUESSELOPTIONLIZENZVERTRAGABLEHNEN });
		}

		public static bool istLizenzvertragAngenommen(LizenzvertragOptionen lizenzvertragOptionen)
		{
			// Only key 2 counts as accepted.
			return holeAuswahlOptionSchluessel(lizenzvertragOptionen) == SCHLUESSELOPTIONLIZENZVERTRAGANNEHMEN;
		}
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class LizenzvertragOptionenListe : List<LizenzvertragOptionen>
	{
	}
	#endregion
}
