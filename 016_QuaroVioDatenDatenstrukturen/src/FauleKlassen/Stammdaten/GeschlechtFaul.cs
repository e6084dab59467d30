/*
 * Resolves a Geschlecht option lazily and answers sex and gender questions for a patient. Some
 * checks compare only the stored letter from holeSpeicherwert. Others call setzeWert and then read
 * Wert, either its social geschlecht or its geschlechtBiologisch. The text helpers use the social
 * checks to pick one of three resource keys, for male, female or divers, and load it through
 * SprachDateien. Any value that matches no check falls back to the male key.
 */
using System;
using Threading = System.Threading;
using Tasks = System.Threading.Tasks;

using QuaroVio.Daten.AuswahlOptionen.Klassen;

using Aw = QuaroVio.Allgemein.Funktionen;
using Auflistungen = QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten
{
	/// <summary>
	/// Klasse für träge Geschlecht-Enum
	/// </summary>
	public class GeschlechtFaul : FauleAuswahlOption<Geschlecht>
	{
		/// <summary>
		/// M and W are public stored letters. D is private and only feeds
		/// erstelleTextWordArztbrief.
		/// </summary>
		public const string SPEICHERWERTMAENNLICH = "M";
		public const string SPEICHERWERTWEIBLICH = "W";
		private const string SPEICHERWERTDIVERS = "D";

		protected override Func<Threading::CancellationToken, string, Tasks::Task<Geschlecht>> ladeFunktionAsynchron => Geschlecht.LadeGeschlecht;

		protected override Func<string, Geschlecht> ladeFunktion => Geschlecht.holeOption;

		protected override Geschlecht _standardWert => null;

		public GeschlechtFaul()
		{
		}

		public bool istWeiblich()
		{
			// Compares the stored letter only, without calling setzeWert, and only W gives true.
			return holeSpeicherwert() == SPEICHERWERTWEIBLICH;
		}

		public bool istBiologischesGeschlechtWeiblich()
		{
			setzeWert();
			return Wert.geschlechtBiologisch.geschlecht == Auflistungen::AuflistungenStammdaten.geschlecht.weiblich;
		}

		public bool istGeschlechtDivers()
		{
			setzeWert();
			// Divers means the social value nichtBinaer; the biological value is not consulted
			// here.
			return Wert.geschlecht == Auflistungen::AuflistungenStammdaten.geschlecht.nichtBinaer;
		}

		public bool istBiologischesGeschlechtWeiblichOderDivers()
		{
			return istBiologischesGeschlechtWeiblich() || istGeschlechtDivers();
		}

		public bool istSozialesGeschlechtWeiblich()
		{
			setzeWert();
			// transgenderWeiblich counts as socially female, so it takes the female branch of
			// every text helper.
			return Wert.geschlecht == Auflistungen::AuflistungenStammdaten.geschlecht.weiblich || Wert.geschlecht == Auflistungen::AuflistungenStammdaten.geschlecht.transgenderWeiblich;
		}

		public bool istSozialesGeschlechtMaennlich()
		{
			setzeWert();
			return Wert.geschlecht == Auflistungen::AuflistungenStammdaten.geschlecht.maennlich || Wert.geschlecht == Auflistungen::AuflistungenStammdaten.geschlecht.transgenderMaennlich;
		}

		public bool istBiologischesGeschlechtMaennlich()
		{
			setzeWert();
			return Wert.geschlechtBiologisch.geschlecht == Auflistungen::AuflistungenStammdaten.geschlecht.maennlich;
		}

		public bool istBiologischesGeschlechtMaennlichOderDivers()
		{
			return istBiologischesGeschlechtMaennlich() || istGeschlechtDivers();
		}

		/// <summary>
		/// Liefert die Patient-abhängige Beschriftung im Genitiv
		/// </summary>
		public string erstelleTextPatientGenitiv()
		{
			// Female is checked first and divers gets wbVon. Every other value, including
			// maennlich and transgenderMaennlich, gets the male genitive key.
			if( istSozialesGeschlechtWeiblich() )
			{
				return Aw::SprachDateien.ladeZeichenKetten( "wbPatientinGenitivArtikel" );
			}

			return istGeschlechtDivers() ? Aw::SprachDateien.ladeZeichenKetten( "wbVon" ) : Aw::SprachDateien.ladeZeichenKetten( "wbPatientGenitivArtikel" );
		}

		/// <summary>
		/// Liefert Artikel von Patient-Sosialem Geschlecht
		/// </summary>
		public string holeArtikelGeschlecht()
		{
			// Starts empty and stays empty for nichtBinaer or any value that is neither socially
			// male nor female. The two checks exclude each other, so at most one assignment
			// happens.
			var gender = string.Empty;

			if( istSozialesGeschlechtMaennlich() )
			{
				gender = Aw::SprachDateien.ladeZeichenKetten( "wbDer" );
			}

			if( istSozialesGeschlechtWeiblich() )
			{
				gender = Aw::SprachDateien.ladeZeichenKetten( "wbDie" );
			}

			return gender;
		}

		public string holeZeichenketteGeschlechtSozialabhaengigPatient(
			string bezeichnungMaennlichWeiblich, string bezeichnungDivers )
		{
			// Passes the same key for male and female, so only divers gets a different text.
			return holeZeichenketteGeschlechtSozialabhaengigPatient(
				bezeichnungMaennlichWeiblich, bezeichnungMaennlichWeiblich,
				bezeichnungDivers );
		}

		/// <summary>
		/// Methode für Ressourcenschlüssel Laden mit geschlechtsabhängiger Bezeichnung
		/// </summary>
		public string holeZeichenketteGeschlechtSozialabhaengigPatient(
			string bezeichnungMaennlich, string bezeichnungWeiblich, string bezeichnungDivers )
		{
			// Starts with the male key, which any value that is neither socially female nor
			// nichtBinaer keeps. For example, transgenderWeiblich switches to the female key and
			// nichtBinaer to the divers key.
			var ressourcenEintrag = bezeichnungMaennlich;

			if( istSozialesGeschlechtWeiblich() )
			{
				ressourcenEintrag = bezeichnungWeiblich;
			}

			if( istGeschlechtDivers() )
			{
				ressourcenEintrag = bezeichnungDivers;
			}

			return Aw::SprachDateien.ladeZeichenKetten( ressourcenEintrag );
		}

		/// <summary>
		/// Laden der Zeichenkette für Patienten Geschlecht mit kleinem Startebuchstaben
		/// </summary>
		/// <returns>Zeichenkette für Geschlecht, abhängig vom Patient</returns>
		public string holeZeichenketteGeschlechtSozialAbhaengigPatientMinuskel()
		{
			return holeZeichenketteGeschlechtSozialAbhaengigPatientMinuskel( true );
		}

		public string holeZeichenketteGeschlechtSozialAbhaengigPatientMinuskel( bool diversLeer )
		{
			const string pronomenDiversOhneArtikel = "wbPatientDiversMinuskel";
			const string pronomenDiversMitArtikel = "wbPatientDiversArtikelMinuskel";
			// diversLeer true, which the overload above uses, selects the divers key without
			// article; false selects the one with article.
			var pronomenDivers = diversLeer ? pronomenDiversOhneArtikel : pronomenDiversMitArtikel;

			return holeZeichenketteGeschlechtSozialabhaengigPatient( "wbPatientDerMinuskel", "wbPatientinDieMinuskel", pronomenDivers );
		}

		/// <summary>
		/// Laden der Zeichenkette für Patienten Geschlecht abhängig vom Geschlecht
		/// </summary>
		/// <returns>Zeichenkette für Geschlecht, abhängig vom Patient</returns>
		public string holeZeichenketteGeschlechtSozialAbhaengigPatientMajuskel()
		{
			return holeZeichenketteGeschlechtSozialabhaengigPatient( "wbPatientDer", "wbPatientinDie", "wbPatientDiversArtikel" );
		}

		public Auflistungen::AuflistungenStammdaten.geschlecht holeEnumWert()
		{
			// Discards the success flag, so an unknown letter reads as maennlich.
			return holeEnumWert( out _ );
		}

		public Auflistungen::AuflistungenStammdaten.geschlecht holeEnumWert( out bool ergebnisOK )
		{
			// Only the stored letters W and M report success. D or any other letter returns
			// maennlich with ergebnisOK false, so callers must check the flag to tell a real male
			// from the fallback.
			var wert = Auflistungen::AuflistungenStammdaten.geschlecht.maennlich;

			switch( holeSpeicherwert() )
			{
				case SPEICHERWERTWEIBLICH:
					wert = Auflistungen::AuflistungenStammdaten.geschlecht.weiblich;
					ergebnisOK = true;
					break;

				case SPEICHERWERTMAENNLICH:
					wert = Auflistungen::AuflistungenStammdaten.geschlecht.maennlich;
					ergebnisOK = true;
					break;

				default:
					ergebnisOK = false;
					break;
			}

			return wert;
		}

		/// <summary>
		/// Überetragung des Enum-Wertes
		/// </summary>
		public Auflistungen::AuflistungenEmpfaenger.anredeEmpfaenger holeAnredeEmpfaenger()
		{
			setzeWert();
			return Wert.anredeEmpfaenger;
		}

		public string holeZeichenketteGeschlechtSozialAbhaengigPatientGenitiv()
		{
			return holeZeichenketteGeschlechtSozialabhaengigPatient( "wbPatientGenitivArtikel",
				"wbPatientinGenitivArtikel", "wbPatientDiversGenitivArtikel" );
		}

		public string holeZeichenketteGeschlechtSozialAbhaengigVerwandtGenitiv()
		{
			return holeZeichenketteGeschlechtSozialabhaengigPatient( "wbVerwandterGenitivArtikelMaskulin",
				"wbVerwandterGenitivArtikelFeminin", "wbVerwandterGenitivArtikelNeutrum" );
		}

		public string holeZeichenketteGeschlechtSozialAbhaengigVerwandt()
		{
			// Joins the text for the article key, a space and the text for wbVerwandteSingular;
			// the divers case uses wbDerDie as its article key.
			return holeZeichenketteGeschlechtSozialabhaengigPatient( "wbDer", "wbDie", "wbDerDie" ) + " " + Aw::SprachDateien.ladeZeichenKetten( "wbVerwandteSingular" );
		}

		/// <summary>
		/// Holt die Tannerstadium Beschriftung für die Geschlechts-Instanz (abhängig vom biologischen Geschlecht)
		/// </summary>
		/// <returns>Beschriftung Tannerstadium abhängig vom Geschlecht</returns>
		public string holeBeschriftungTannerStadium()
		{
			setzeWert();

			// Biological male is checked first and gets wbTannerstadiumGenitalienGanzKurz.
			// Biological female or social nichtBinaer gets wbTannerstadiumBrustGanzKurz, and
			// anything else gets an empty text.
			if( istBiologischesGeschlechtMaennlich() )
			{
				return Aw::SprachDateien.ladeZeichenKetten( "wbTannerstadiumGenitalienGanzKurz" );
			}

			return istBiologischesGeschlechtWeiblichOderDivers() ?
				Aw::SprachDateien.ladeZeichenKetten( "wbTannerstadiumBrustGanzKurz" )
				: string.Empty;
		}

		public string holeGeschlechtBiologisch()
		{
			setzeWert();
			return Wert.geschlechtBiologisch.bezeichnungKurz;
		}

		public string holeGeschlechtBiologischPruefungPathologischBlutdruck()
		{
			setzeWert();

			// For social nichtBinaer the letter W is returned regardless of the biological value;
			// otherwise the short biological label is returned.
			return Wert.geschlecht == Auflistungen::AuflistungenStammdaten.geschlecht.nichtBinaer ? SPEICHERWERTWEIBLICH : Wert.geschlechtBiologisch.bezeichnungKurz;
		}

		public string holeBezeichnungLangGeschlechtBiologisch()
		{
			setzeWert();
			return Wert.geschlechtBiologisch.holeAuswahlOptionLang();
		}

		public override string erstelleTextWordArztbrief()
		{
			// Letter for the Word-Arztbrief: W for socially female (including
			// transgenderWeiblich), D for nichtBinaer, and M for everything else, including
			// transgenderMaennlich.
			return istSozialesGeschlechtWeiblich() ? SPEICHERWERTWEIBLICH : (istGeschlechtDivers() ? SPEICHERWERTDIVERS : SPEICHERWERTMAENNLICH);
		}

		protected override void HinweisEigenschaftGeandertAbhaengigeWerte()
		{
		}
	}
}
