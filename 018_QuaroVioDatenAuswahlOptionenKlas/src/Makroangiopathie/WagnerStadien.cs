/*
 * Supplies the Wagner stage options from Makroangiopathie.WagnerStadien, turns stored values into
 * short or very short labels for holeAusgabeRechtsLinks, and maps a chosen stage to a number. The
 * label helpers hand holeOption to inherited base methods, so every lookup reads this class's XML
 * resource. A null option can be replaced by the unknown entry.
 */
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Makroangiopathie
{
	#region Wagner-Stadien
	[DataContract(Name = "option", Namespace = "")]
	public class WagnerStadien : AuswahlOption
	{
		/// <summary>
		/// These storage values must match the XML entries exactly, because holeNummerWagnerStadion
		/// compares them in a case-sensitive string switch.
		/// </summary>
		public const string SPEICHERWERTGESUND = "gesund";
		public const string SPEICHERWERTUNBEKANNT = "unbekannt";
		private const string SPEICHERWERTWAGNER0 = "Wagner 0";
		private const string SPEICHERWERTWAGNERI = "Wagner I";
		private const string SPEICHERWERTWAGNERIIA = "Wagner IIa";
		private const string SPEICHERWERTWAGNERIIB = "Wagner IIb";
		private const string SPEICHERWERTWAGNERIII = "Wagner III";
		private const string SPEICHERWERTWAGNERIV = "Wagner IV";
		private const string SPEICHERWERTWAGNERV = "Wagner V";

		public static WagnerStadienListe ladeListe()
		{
			return new DatenbehaelterXml<WagnerStadienListe, WagnerStadien>
			{
				xmlDatei = "Makroangiopathie.WagnerStadien"
			}.ladeListe();
		}

		public static WagnerStadien holeOption(string wertSpeicherung)
		{
			return new DatenbehaelterXml<WagnerStadienListe, WagnerStadien>
			{
				xmlDatei = "Makroangiopathie.WagnerStadien",
				predictorElement = delegate (WagnerStadien x)
				{
					return x.speicherWert == wertSpeicherung;
				}
			}.ladeDatensatz();
		}

		public static WagnerStadien holeOptionUnbekannt()
		{
			return holeOption(SPEICHERWERTUNBEKANNT);
		}

		public static string holeAusgabeRechtsLinksKurz(string zeichenkette)
		{
			return holeAusgabeRechtsLinks(zeichenkette, holeBezeichnungKurz);
		}

		public static string holeAusgabeRechtsLinksGanzKurz(string zeichenkette)
		{
			return holeAusgabeRechtsLinks(zeichenkette, holeBezeichnungGanzKurz);
		}

		public static string holeBezeichnungKurz(string speicherWert)
		{
			return holeAuswahlOptionBezeichnungKurz(speicherWert, holeOption);
		}

		public static string holeBezeichnungGanzKurz(string speicherWert)
		{
			return holeAuswahlOptionBezeichnungGanzKurz(speicherWert, holeOption);
		}

		public static int holeNummerWagnerStadion(WagnerStadien eigenschaft)
		{
			// Stages IIa and IIb both map to 2, so the result cannot tell them apart. For example,
			// Wagner IIb gives 2 and Wagner IV gives 4.
			switch (holeAuswahlSpeicherWert(eigenschaft))
			{
				case SPEICHERWERTWAGNER0:
					return 0;

				case SPEICHERWERTWAGNERI:
					return 1;

				case SPEICHERWERTWAGNERIIA:
					return 2;

				case SPEICHERWERTWAGNERIIB:
					return 2;

				case SPEICHERWERTWAGNERIII:
					return 3;

				case SPEICHERWERTWAGNERIV:
					return 4;

				case SPEICHERWERTWAGNERV:
					return 5;
			}
			// gesund, unbekannt, a null storage value or any other text matches no case and yields
			// -1.
			return -1;
		}

		public static WagnerStadien setzeStandardwertUnbekannt(WagnerStadien eigenschaft)
		{
			// Only a null option is replaced; an existing option is returned unchanged.
			if ((AuswahlOption)eigenschaft == null)
			{
				eigenschaft = holeOptionUnbekannt();
			}
			return eigenschaft;
		}
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class WagnerStadienListe : List<WagnerStadien>
	{
	}

	#endregion
}
