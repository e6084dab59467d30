using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
	public class AuflistungenEingabemasken
	{
		public enum ArtAufrufSensordatenImport
		{
			/// <summary>
			/// sensordaten is 0, so it is the default mode.
			/// </summary>
			sensordaten = 0,
			basalrate = 1
		}

		public enum ArtDiagnose
		{
			/// <summary>
			/// The numbers are explicit, so reordering the members does not change stored values.
			/// </summary>
			Akut = 0,
			Chronisch = 1,
			ChronischStamm = 2,
			Verwandt = 3,
			/// <summary>
			/// keine Art gewählt (nur Überschrift)
			/// </summary>
			Die_Ueberschrift = -1
		}

		public enum PfeilRichtung
		{
			/// <summary>
			/// The sign gives the direction and the magnitude gives the step: ±1 is one step, ±2
			/// jumps to the end.
			/// </summary>
			vorwaerts = 1,
			rueckwaerts = -1,
			ganzvor = 2,
			ganzzurueck = -2,
			Unveraendert = 0
		}

		/// <summary>
		/// Kategorien, die im Dialog Textbausteine aufgerufen werden können und deren zugeordnete Merkmalseinträge
		/// </summary>
		public enum TextbausteineKategorie
		{
			/// <summary>
			/// The numbers 1 to 11 each carry a dictionary key. Keine is -1 and has no key.
			/// </summary>
			[Woerterbucheintrag("wbPraeparateUndDosierung")]
			PraeparateDosierung = 1,
			[Woerterbucheintrag("wbBefundeWeitere")]
			WeitereBefunde = 2,
			[Woerterbucheintrag("wbKommentarBriefe")]
			Kommentar = 3,
			[Woerterbucheintrag("wbErkrankungenAkut")]
			AkutKrank = 4,
			[Woerterbucheintrag("wbKommentarSchulungen")]
			KommentarSchulung = 5,
			[Woerterbucheintrag("wbKrankheitenChronisch")]
			ChronischKrank = 6,
			[Woerterbucheintrag("wbTherapieziele")]
			Therapieziele = 7,
			[Woerterbucheintrag("wbNotizIntern")]
			Notizen = 8,
			[Woerterbucheintrag("wbAnamneseIndividuelle")]
			Anamnese = 9,
			[Woerterbucheintrag("wbAlleKlammer")]
			Alle = 10,
			[Woerterbucheintrag("wbAdressNotizen")]
			AdressNotizen = 11,
			/// <summary>
			/// Keine is -1 so that it stays outside the category numbers. No member is 0.
			/// </summary>
			Keine = -1,
			Allgemein = 12,
			nichtUeberArztbriefErreichbar = 13
		}

		public enum artAufruf
		{
			/// <summary>
			/// These members have no explicit numbers, so order defines value.
			/// </summary>
			Stamm,
			Verlauf,
			Medikation,
			LaborwerteWeitere,
			InsulinTherapie,
			Untermaske,
			StationaereTage,
			SWEET,
			Verwandte,
			VerwandteUebersicht,
			Manifestation,
			DatenPatientenbezogen,
			EigeneMaske,
			keinEingabeformular
		}

		/// <summary>
		/// Aufstellung der Elemente, die an das Eigenschaftenmenü gereicht werden können
		/// </summary>
		public enum kontextmenueElemente
		{
			/// <summary>
			/// The numbers run from 1 to 14, and no element is 0.
			/// </summary>
			informationen = 1,
			verlauftabelle = 2,
			verlaufgrafik = 3,
			hintergrund = 4,
			arztbrief = 5,
			umrechnen = 6,
			aenderungen = 7,
			memoanzeige = 8,
			feldbearbeiten = 9,
			beschriftungaendern = 10,
			feldloeschen = 11,
			feldseite = 12,
			feldneu = 13,
			beschriftungneu = 14
		}

		public enum modusAufruf
		{
			/// <summary>
			/// Numbering starts at 1, so a default value of 0 is not a valid mode.
			/// </summary>
			neu = 1,
			bearbeiten = 2,
			loeschen = 3
		}

		public enum modusBearbeitung
		{
			/// <summary>
			/// The values match modusAufruf for neu and bearbeiten.
			/// </summary>
			neu = 1,
			bearbeiten = 2
		}

		/// <summary>
		/// Zuständigkeiten; VmEinheitendefinition (013) bindet die Werte mit "using static" ein und verwendet keinen.
		/// </summary>
		public enum zustaendigkeiten
		{
		}

		/// <summary>
		/// unbekannt is 0, the default before any button is pressed.
		/// </summary>
		public enum speichernAbbruch
		{
			/// <summary>
			/// die Speichern-Schaltfläche wurde noch nicht bedient
			/// </summary>
			unbekannt = 0,
			/// <summary>
			/// Abbrechen wurde gewählt
			/// </summary>
			abbrechen,

			/// <summary>
			/// Speichern wurde gewählt
			/// </summary>
			speichern,
			/// <summary>
			/// Entlassungsdatum wurde bestätigt
			/// </summary>
			entlassung,
			/// <summary>
			/// Abgleich wurde bestätigt
			/// </summary>
			speichernUeberspringen
		}
	}
}
