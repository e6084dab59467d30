using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
	/// <summary>
	/// Auflistung der Funktionsteste - deshalb in eigener Datei deklariert, da keine Zuordnung
	///		zu einem anderen Datenbereich direkt möglich ist, bezieht sich auf alle Datenbereiche
	///		und ist deshalb eigenständig.
	/// </summary>
	public class AuflistungenFunktionsteste
	{
		/// <summary>
		/// Referenz auf die unterschiedlichen Laborparameter, z.b. Blutzucker, Insulin,
		/// CPeptid
		/// </summary>
		public enum artLaborparameter
		{
			/// <summary>
			/// Woerterbucheintrag keys point to display text in the dictionary, so each key must
			/// exist there.
			/// </summary>
			[Woerterbucheintrag("wbBlutzucker")]
			Blutzucker,
			[Woerterbucheintrag("wbInsulin")]
			Insulin,
			[Woerterbucheintrag("wbCPeptid")]
			CPeptid
		}

		/// <summary>
		/// die einzelnen Untersuchungen gehen auf die Zuordnung der Indikation,
		/// in wbUntersuchungenAbhaengigkeitIndikation ist zu hinterlegen, dass die 
		/// Untersuchung zu dieser Indikation geprüft wird.
		/// </summary>
		public enum artTest
		{
			/// <summary>
			/// Glukose-Toleranztest
			/// </summary>
			[Woerterbucheintrag("wbGlukosetoleranztestOral")]
			oGTT,
			/// <summary>
			/// Glukosetest IV
			/// </summary>
			[Woerterbucheintrag("wbGlukosetestIV")]
			GlukoseIV,
			/// <summary>
			/// Every test needs a dictionary key. A new test also needs an entry in
			/// wbUntersuchungenAbhaengigkeitIndikation, as the summary requires.
			/// </summary>
			[Woerterbucheintrag("wbGlukagontestIV")]
			GlukagonIV,
			[Woerterbucheintrag("wbGlukoseArginintestIV")]
			GlukoseArgininIV,
			[Woerterbucheintrag("wbGlukoseArginintestIVArginintestAllein")]
			GlukoseArgininIVArginin,
			[Woerterbucheintrag("wbArginintest")]
			Arginin,
			[Woerterbucheintrag("wbTolbutamidRastinonTest")]
			Tolbutamid,
			[Woerterbucheintrag("wbTolbutamidArgininTest")]
			TolbutamidArginin
		}
	}
}
