using QuaroVio.Allgemein.AttributKlassen;
using Patiententransfer = QuaroVio.Allgemein.AttributKlassen.Patiententransfer;
using System.Runtime.Serialization;

namespace QuaroVio.Allgemein.Auflistungen
{
	public class AuflistungenPatiententransfer
	{
		/// <summary>
		/// Kennzeichnung zur Zuordnung der Nutzerrechte für den Abgleich
		/// </summary>
		public
			enum artAbgleichNachfrageBenutzer
		{
			/// <summary>
			/// The numbers are explicit. manuellMemo and manuellDatensatz were numbered after
			/// automatisch, so the numbers do not follow the grouping of the manual choices.
			/// </summary>
			manuellEinzelwert = 0,
			automatisch = 1,
			manuellMemo = 2,
			manuellDatensatz = 3,
			immerVergleichen = 4
		}

		/// <summary>
		/// Kennzeichen des Herkommens der Werte -> noetige Information beim Datenabgleich
		/// </summary>
		public enum artAbgleichWert
		{
			/// <summary>
			/// nichtGesetzt is 0, so a value whose origin was never assigned is recognisable.
			/// import follows implicitly as 2.
			/// </summary>
			nichtGesetzt = 0,
			datenbank = 1,
			import = 2
		}

		/// <summary>
		/// Beschreibung der participierten Abgleichwerte
		/// </summary>
		public enum artAbgleichWerte
		{
			/// <summary>
			/// Patient neu aufgenommen, keine Abgleichwerte vorhanden
			/// </summary>
			unbekannt = 0,
			/// <summary>
			/// Verlaufseintraege sind bisher in Datenbank vorhanden, Import bringt zusaetzliche
			/// Daten
			/// </summary>
			datenbankAlle = 1,
			/// <summary>
			/// Verlaufseintraege von KIS/PVS nicht bekannt, Import bringt zusaetzliche Daten
			/// </summary>
			importAlle = 2,
			/// <summary>
			/// Verlaufseintraege von KIS/PVS und bereits in Datenbank vorhanden, manuelle
			/// Abgleichung bei der Uebernahme nötig
			/// </summary>
			abgleichManuell = 3
		}

		/// <summary>
		/// Merklich der Art des Imports, kann auch Zusammenfuehren sein
		/// </summary>
		public enum artImport
		{
			/// <summary>
			/// kisPvs and patiententransfer share identical labels. They differ only in the numeric
			/// value and in any code that checks the member.
			/// </summary>
			[Patiententransfer.DatenabgleichBeschriftung(
				"wbDatenkonfliktImportMeldung",
				wbSchluesselBestehend = "wbWertBestehend",
				wbSchluesselImport = "wbWertImport",
				wbSchluesselBestehendBehalten = "wbWertBestehendBehalten",
				wbSchluesselBestehendErsetzen = "wbWertBestehendErsetzen")]
			kisPvs = 0,
			[Patiententransfer.DatenabgleichBeschriftung(
				"wbDatenkonfliktImportMeldung",
				wbSchluesselBestehend = "wbWertBestehend",
				wbSchluesselImport = "wbWertImport",
				wbSchluesselBestehendBehalten = "wbWertBestehendBehalten",
				wbSchluesselBestehendErsetzen = "wbWertBestehendErsetzen")]
			patiententransfer = 1,
			/// <summary>
			/// The merge variants use the merge message and pass positional keys, and the number of
			/// keys differs per variant: three, five or two.
			/// </summary>
			[Patiententransfer.DatenabgleichBeschriftung(
				"wbDatenkonfliktZusammenfuehrenMeldung",
				"wbWertVon",
				"wbWertVon",
				"wbWertBehalten")]
			zusammenspielen = 2,
			/// <summary>
			/// Here the positional keys after the message are wbWertVon, wbManifestation,
			/// wbVerlauf, wbWertBehalten and wbWertBehalten.
			/// </summary>
			[Patiententransfer.DatenabgleichBeschriftung(
				"wbDatenkonfliktZusammenfuehrenMeldung",
				"wbWertVon",
				"wbManifestation",
				"wbVerlauf",
				"wbWertBehalten",
				"wbWertBehalten")]
			zusammenspielenManifestation = 3,
			[Patiententransfer.DatenabgleichBeschriftung(
				"wbDatenkonfliktZusammenfuehrenMeldung",
				"wbWert",
				"wbWert")]
			zusammenfuehrenDatenintegritaet = 4
		}

		/// <summary>
		/// Unterstuetzung der Nutzerentscheidung - ist Export wirklich gewuenscht, beim Export von
		/// internen Notizen
		/// </summary>
		public enum artVerarbeitungInterneNotizen
		{
			/// <summary>
			/// Notizen nicht exportieren
			/// </summary>
			notizenNichtExportieren,
			/// <summary>
			/// Notizen exportieren
			/// </summary>
			notizenExportieren
		}

		/// <summary>
		/// Zuordnung Patiententransfer, Quelle des zu uebernehmenden Wertes
		/// </summary>
		[DataContract]
		public enum artZuordnungTransfer
		{
			/// <summary>
			/// unbekannt, nicht zugeordnet
			/// </summary>
			[EnumMember(Value = "0")]
			unbekannt = 0,
			/// <summary>
			/// manuell zugeordneter Wert
			/// </summary>
			[EnumMember(Value = "1")]
			manuell,

			/// <summary>
			/// Datenbanktransfer
			/// </summary>
			[EnumMember(Value = "2")]
			datenbank
		}
	}
}
