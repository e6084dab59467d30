using QuaroVio.Allgemein.AttributKlassen;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Allgemein.Auflistungen
{
	public class AuflistungenAllgemein
	{
		/// <summary>
		/// Optionen zur Platzierung des AdornerPlacements
		/// </summary>
		public enum AdornerPlacement
		{
			/// <summary>
			/// These two values choose whether the adorner is drawn inside or outside the decorated
			/// element.
			/// </summary>
			Inside,
			Outside
		}

		/// <summary>
		/// Ordnet die Ampelfarben entsprechend zu
		/// </summary>
		public enum Ampelfarben
		{
			/// <summary>
			/// keine Farbe
			/// </summary>
			[Pinsel("PinselVektorGrauDunkel")]
			keine,

			/// <summary>
			/// rote Farbe
			/// </summary>
			[Pinsel("PinselFarbeAmpelRot")]
			rot,

			/// <summary>
			/// gelbe Farbe
			/// </summary>
			[Pinsel("PinselFarbeAmpelGelb")]
			gelb,

			/// <summary>
			/// gruene Farbe
			/// </summary>
			[Pinsel("PinselFarbeAmpelGruen")]
			gruen
		}

		/// <summary>
		/// The parameterless attribute marks the full version. Demo and Test pass a number followed
		/// by message keys; the numbers are 3 and 20.
		/// </summary>
		public enum ArtInstallation
		{
			[ArtInstallation]
			Vollversion,
			[ArtInstallation(3, "wbMeldungDemoPatienten", "wbMeldungDemoEinschraenkung")]
			Demo,
			[ArtInstallation(20, "wbMeldungTestSignaturPatienten",
				"wbMeldungTestSignaturEinschraenkung")]
			Test,
			Container
		}

		/// <summary>
		/// Unbekannt is 0, so a default value means no result yet rather than failure.
		/// </summary>
		public enum Erfolgsmeldung
		{
			Unbekannt,
			Erfolg,
			KeinErfolg
		}

		/// <summary>
		/// Unbekannt comes first, so an unassigned role is not taken as Server.
		/// </summary>
		public enum ServerClient
		{
			Unbekannt,
			Server,
			Client
		}

		/// <summary>
		/// Keins is the default, and Start and Ende mark the two ends of a process.
		/// </summary>
		public enum StartEnde
		{
			Keins,
			Start,
			Ende
		}

		/// <summary>
		/// Fehler, die beim Zugriff auf einen Ordner auftreten, können mit dieser Statusart
		/// übermittelt werden
		/// </summary>
		public enum VerzeichnisZugriffFehler
		{
			/// <summary>
			/// Kein Fehler beim Zugriff auf ein Verzeichnis
			/// </summary>
			keinFehler,
			/// <summary>
			/// SecurityException: Der Aufrufer verfügt nicht über die erforderliche
			/// Berechtigung.
			/// </summary>
			sicherheitsAusnahme,
			/// <summary>
			/// DirectoryNotFoundException: Der angegebene Pfad ist entweder ungültig
			/// (z.B. auf einem nicht zugeordneten Laufwerk) oder bezeichnet keine Datei.
			/// </summary>
			zugriffsAusnahme,
			/// <summary>
			/// UnauthorizedAccessException: FileAccess ist auf Write gesetzt, und
			/// eine Zugriffsbeschränkung verhindert die Erstellung des Verzeichnisses.
			/// </summary>
			nichtAuthorisierterZugriffAusnahme,
			/// <summary>
			/// DirectoryNotFoundException: Dies lässt sich nur dann erwarten, wenn der Pfad ein
			/// UNC-Dateifreigabepfad ist und der Freigabename ungültig ist.
			/// </summary>
			verzeichnisNichtGefundenAusnahme,
			/// <summary>
			/// ArgumentNullException: path ist null.
			/// </summary>
			argumentNullAusnahme,
			/// <summary>
			/// PathTooLongException: Die festgelegte path, Dateiname oder beide Elemente überschreiten
			/// die systemdefinierte maximale Länge.
			/// </summary>
			pfadZuLangAusnahme,
			/// <summary>
			/// ArgumentException: Die festgelegte path ist eine Zeichenfolge der Länge 0 (Null).
			/// </summary>
			argumentAusnahme
		}

		/// <summary>
		/// Anmerkungen vom Woerterbuch wurden mit Zeichen ersetzt sollen wieder ersetzt werden
		/// </summary>
		public enum artAnmerkungWoerterbuchErsetzung
		{
			/// <summary>
			/// keine Anmerkungen vom Woerterbuch sind bisher ersetzt worden
			/// </summary>
			keine,
			/// <summary>
			/// ursprünglich wurden Einheiten in die Anmerkungstexte mit ### ersetzt
			/// </summary>
			einheit,
			/// <summary>
			/// ursprünglich wurden : im Anmerkungstext durch !!! ersetzt
			/// </summary>
			doppelpunkt,
			/// <summary>
			/// ursprünglich wurden _ im Anmerkungstext durch ??? ersetzt
			/// </summary>
			zusammenhaengen,
			/// <summary>
			/// ursprünglich wurden Umbrüche im Anmerkungstext durch @@@ ersetzt
			/// </summary>
			umbruch,
			/// <summary>
			/// ursprünglich wurden Leerzeilen im Anmeldungstext durch ::: ersetzt
			/// </summary>
			Leerzeile,
			/// <summary>
			/// in den Anmerkungen war ursprünglich eine Ersetzung möglich, z.B. für die Therapiedosierung
			/// in der Insulin-Dokumentation
			/// </summary>
			ersetzung,
			/// <summary>
			/// in den Anmerkungen wird Klammer gesetzt, erleichert die Bearbeitung im Anschluss weil eine Klammer
			/// fester Bestandteil von Anmeldungen ist.
			/// </summary>
			klammer
		}

		/// <summary>
		/// Kennzeichnung der vorliegenden Art des Feldes Datum - nicht Null benötigt
		/// </summary>
		[DataContract]
		[Flags]
		public enum artFuzzyDatum
		{
			/// <summary>
			/// Kein Datum angegeben
			/// </summary>
			nichtAngegeben = 1,
			/// <summary>
			/// komplettes Datum bekannt
			/// </summary>
			[EnumMember(Value = "D")]
			tagesGenau = 1 << 2,
			/// <summary>
			/// Kalenderwoche (angezeigt als Datum eines Tages der Woche)
			/// </summary>
			kalenderwoche = 1 << 3,
			/// <summary>
			/// nur Monat und Jahr bekannt
			/// </summary>
			[EnumMember(Value = "M")]
			monatsGenau = 1 << 5,
			/// <summary>
			/// nur Jahr bekannt
			/// </summary>
			[EnumMember(Value = "Y")]
			jahresGenau = 1 << 7,
			/// <summary>
			/// The combined members OR the single flags together. For example, tagmonat = 4 | 32 =
			/// 36, tagjahr = 4 | 128 = 132, and monatjahr = 32 | 128 = 160. nichtAngegeben is 1, so
			/// the type has no zero member and default(artFuzzyDatum) matches no named value. The
			/// combinations carry no EnumMember Value.
			/// </summary>
			tagmonat = tagesGenau | monatsGenau,
			tagjahr = tagesGenau | jahresGenau,
			monatjahr = monatsGenau | jahresGenau
		}

		/// <summary>
		/// Anmerkungen vom Woerterbuch wurden mit Zeichen ersetzt sollen wieder ersetzt werden
		/// </summary>
		public enum artWoerterbuchErsetzung
		{
			/// <summary>
			/// keine Ersetzung ist aufgefallen
			/// </summary>
			keine,
			/// <summary>
			/// Medikation wurde ersetzt
			/// </summary>
			medikation,
			/// <summary>
			/// Medikation weitere wurde ersetzt
			/// </summary>
			medikationWeitere,
			/// <summary>
			/// Therapieeinstellung bisher wurde ersetzt
			/// </summary>
			bisherempfohlen,
			/// <summary>
			/// Therapieeinstellung bisher wurde ersetzt, Einheit noch vorhanden
			/// </summary>
			bisherempfohlenEinheit,
			/// <summary>
			/// links oder rechts wurde ersetzt
			/// </summary>
			rechtsLinks,
			/// <summary>
			/// bei Ersetzung durch Zusammenhängen wurde ersetzt
			/// </summary>
			zusammenhaengen,
			/// <summary>
			/// Ersetzung wurde ersetzt
			/// </summary>
			ersetzung,
			/// <summary>
			/// Geburtsland wurde ersetzt
			/// </summary>
			geburtsland,
			/// <summary>
			/// bei Anmerkungen wurde Urinstatus ersetzt
			/// </summary>
			urinzuckerketon,
			/// <summary>
			/// bei Anmerkungen wurden Tannerstufe ersetzt
			/// </summary>
			tannerbrustgenital,
			/// <summary>
			/// bei Anmerkungen wurde Proms ersetzt
			/// </summary>
			fragebogen,
			/// <summary>
			/// Vereinssport wurde ersetzt
			/// </summary>
			vereinssport,
			/// <summary>
			/// bei Koerpersignalen wurden merkzeichen ersetzt
			/// </summary>
			merkzeichen
		}

		/// <summary>
		/// The member names mirror .NET type names with the dot replaced by an underscore, for
		/// example System_Int.
		/// </summary>
		public enum datentypen
		{
			System_Boolean,
			System_Int,
			System_Double,
			System_DateTime,
			System_String
		}

		/// <summary>
		/// Eigenschaften des Programmes können anhand dieser Aufzählung abgefragt werden
		/// </summary>
		public enum eigenschaftenApplication
		{
			/// <summary>
			/// The members have no explicit numbers, so their position defines the value. Append
			/// new properties at the end to keep existing values stable.
			/// </summary>
			abfrageAusschalten,
			anwender,
			einheitendefinition,
			idAnwendung,
			landEinrichtung,
			istSWEETZentrum,
			artInstallation,
			normalbereichHbA1c,
			programmInformationen,
			signaturEinrichtung,
			watchdog,
			listeVektorHunde,
			terminStandard,
			felderImHintergrund,
			anzeigeMinimalDokumentationInsulintherapie,
			titelleiste,
			patientAusgewaehlt,
			pruefungenKomplexitaetPasswort,
			parameterUebergabe,
			spracheinstellung,
			zeitpunktStartClient,
			pfadTemporaer,
			releaseVersion,
			evmBekannt,
			lstErscheinungsbildWatchdog,
			Anschrift
		}

		/// <summary>
		/// spezielle Datentypen, die von der FoxPro-Software erwuenscht werden
		/// </summary>
		[DataContract]
		public enum foxproDatentypen
		{
			/// <summary>
			/// Numerisch
			/// </summary>
			[EnumMember(Value = "N")]
			numerisch,

			/// <summary>
			/// Datum
			/// </summary>
			[EnumMember(Value = "D")]
			datum,

			/// <summary>
			/// Zeichenkette
			/// </summary>
			[EnumMember(Value = "C")]
			zeichenkette,

			/// <summary>
			/// Memo-Text
			/// </summary>
			[EnumMember(Value = "M")]
			memo,

			/// <summary>
			/// logisch
			/// </summary>
			[EnumMember(Value = "L")]
			logisch
		}

		/// <summary>
		/// The keys point to lower-case display text for each side.
		/// </summary>
		public enum rechtsLinks
		{
			[Woerterbucheintrag("wbRechtsMinuskel")]
			rechts,

			[Woerterbucheintrag("wbLinksMinuskel")]
			links,

			/// <summary>
			/// kein Wert gesetzt
			/// </summary>
			KeinWert = -1
		}

		/// <summary>
		/// Aufsteigend is 0, and it is also the default when nothing is set.
		/// </summary>
		public enum richtungSortierung
		{
			Aufsteigend,
			Absteigend
		}

		/// <summary>
		/// Kennzeichnung, welche Felder als Standardfelder für Verlaufsdaten verwendet werden sollen
		/// </summary>
		public enum standardFelderVerlaufsdaten
		{
			/// <summary>
			/// Tabelle die Spalten auf_dat
			/// </summary>
			auf_dat,
			/// <summary>
			/// Tabelle die Spalten name
			/// </summary>
			name,
			/// <summary>
			/// Tabelle die Spalten pat_nr
			/// </summary>
			pat_nr,
			/// <summary>
			/// Tabelle die Spalten signatur
			/// </summary>
			signatur,
			/// <summary>
			/// Tabelle die Spalten vorname
			/// </summary>
			vorname
		}

		/// <summary>
		/// Vergleichswertbestimmungen
		/// </summary>
		public enum vergleich
		{
			/// <summary>
			/// Wert 1 hat kleinen Wert 2 als Wert
			/// </summary>
			wert1KleinerWert2 = -1,

			/// <summary>
			/// wert1 hat groessen Wert 2 als Wert
			/// </summary>
			wert1GroesserWert2 = 1,

			/// <summary>
			/// Wert 1 ist gleich Wert 2
			/// </summary>
			wert1GleichWert2 = 0
		}

		/// <summary>
		/// Vergleich Aehnlichkeit
		/// </summary>
		public enum vergleichAehnlichkeit
		{
			/// <summary>
			/// keine Uebereinstimmung
			/// </summary>
			keineAehnlichkeit = 0,

			/// <summary>
			/// Aehnlich, Teil des Wortes wird gleich geschrieben
			/// </summary>
			aehnlich = 1,

			/// <summary>
			/// Uebereinstimmung
			/// </summary>
			gleich = 2
		}
	}
}
