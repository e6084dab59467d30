/*
 * Numbered enumerations for which outputs can be produced, how the printer is chosen and which
 * pre-printed form is used; each form value carries its dictionary keys and the XAML resource
 * names of its report pages in an attribute.
 */
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
	public class AuflistungenAusgaben
	{
		/// <summary>
		/// diese Art der Ausgabe ist herstellbar
		/// </summary>
		public enum artAusgaben
		{
			/// <summary>
			/// Explicit values 1 to 13 keep each output kind's number fixed if members are
			/// reordered; keine uses -1 so it stays outside that range.
			/// </summary>
			arztbrief = 1,
			zusammenfassung = 2,
			behandlungsplan = 3,
			vordruckStammdaten = 4,
			schulungsuebersicht = 5,
			verlaufsgrafik = 6,
			patientennotizen = 7,
			serienbrief = 8,
			fussdokuDDG = 9,
			patientenanschreiben = 10,
			fotodokumentation = 11,
			verlaufTabellarisch = 12,
			lizenzvertrag = 13,
			keine = -1
		}

		/// <summary>
		/// Aufzählung der verwendbaren Drucker
		/// </summary>
		public enum artDruckerAuswahl
		{
			/// <summary>
			/// Numbering starts at 1, so a default value of 0 matches neither option.
			/// </summary>
			standardDrucker = 1,
			mitAuswahl = 2
		}

		public enum artFormular
		{
			/// <summary>
			/// Single-page forms pass one dictionary key and one resource name; the KickCovid forms
			/// below pass string arrays instead.
			/// </summary>
			[VordruckStammdatenAuswahl("wbUrkundeDiabetestrainingKurz",
				"QuaroVio.Client.Berichte.BerichtDateien.UrkundeSchulung.xaml")]
			urkundetraining = 1,
			[VordruckStammdatenAuswahl("wbCOACHFragebogen",
				"QuaroVio.Client.Berichte.BerichtDateien.FragebogenCOACH.xaml")]
			fragebogenCOACH = 2,
			[VordruckStammdatenAuswahl(new string[] { "wbKickCovidUeberschrift", "wbKickCovidJugendbogenKurz" },
				new string[] { "QuaroVio.Client.Berichte.BerichtDateien.FragebogenKickCovidJugendlicherSeite1.xaml",
					"QuaroVio.Client.Berichte.BerichtDateien.FragebogenKickCovidJugendlicherSeite2.xaml"})]
			fragebogenKickCovidJugendbogen = 3,
			[VordruckStammdatenAuswahl(new string[] { "wbKickCovidUeberschrift", "wbKickCovidElternbogenKindKurz" },
				new string[] { "QuaroVio.Client.Berichte.BerichtDateien.FragebogenKickCovidElternKindSeite1.xaml",
					"QuaroVio.Client.Berichte.BerichtDateien.FragebogenKickCovidElternKindSeite2.xaml"})]
			fragebogenKickCovidElternbogenKind = 4,
			[VordruckStammdatenAuswahl(new string[] { "wbKickCovidUeberschrift", "wbKickCovidElternbogenJugendlichKurz" },
				new string[] { "QuaroVio.Client.Berichte.BerichtDateien.FragebogenKickCovidElternJugendlicherSeite1.xaml" })]
			fragebogenKickCovidElternbogenJugendlcher = 5
		}
	}
}
