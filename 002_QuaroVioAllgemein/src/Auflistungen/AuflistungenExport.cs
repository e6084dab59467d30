using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
	public class AuflistungenExport
	{
		/// <summary>
		/// Aufstellung, welche Art von Export gewünscht ist
		/// </summary>
		public enum artExport
		{
			/// <summary>
			/// Export von der Eingabemaske Auswertungen
			/// </summary>
			exportEigeneAuswertungen,
			/// <summary>
			/// Export aus der Statistik
			/// </summary>
			[Woerterbucheintrag("wbExportStatistikIntern")]
			exportStatistik,
			/// <summary>
			/// Direkter Export einer Datei (z.B. Übersicht der Arztbriefempfänger)
			/// </summary>
			EXPORTDIREKT
		}

		/// <summary>
		/// Auflistung der zur Verfügung stehenden Exportformate
		/// </summary>
		public enum exportDateiFormat
		{
			/// <summary>
			/// The Vektor attribute names the icon resource shown for each format. The member name
			/// is used as the file type.
			/// </summary>
			[Vektor("vktLogoCSV")]
			csv,
			[Vektor("vktLogoDBF")]
			dbf,
			[Vektor("vktLogoExcel")]
			xls
		}
	}
}
