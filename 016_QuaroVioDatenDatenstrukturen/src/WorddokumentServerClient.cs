using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Proxy.BriefkopfFunktionen;
using static QuaroVio.Proxy.ServerStatisch;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;

namespace QuaroVio.Daten.Datenstrukturen
{
	/// <summary>
	/// Klasse für die Verwaltung der Worddokumente auf Server und Client
	/// </summary>
	public class WorddokumentServerClient : DateiServerClientBasis
	{
		#region Eigenschaften

		/// <summary>
		/// WorddokumentServer
		/// </summary>
		public Worddokument WorddokumentServer
		{
			get
			{
				return (Worddokument)DateiServer;
			}
			set
			{
				DateiServer = value;
			}
		}

		/// <summary>
		/// WorddokumentServerOriginal
		/// </summary>
		public Worddokument WorddokumentServerOriginal
		{
			get
			{
				return (Worddokument)DateiServerOriginal;
			}
			set
			{
				DateiServerOriginal = value;
			}
		}

		/// <summary>
		/// WorddokumentClient
		/// </summary>
		public Worddokument WorddokumentClient
		{
			get
			{
				return (Worddokument)DateiClient;
			}
			set
			{
				DateiClient = value;
			}
		}
		#endregion

		#region Objekte
		/// <summary>
		/// Brief
		/// </summary>
		private readonly ArztbriefFunktionen _arztbrieffunktionen = new ArztbriefFunktionen();
		#endregion

		#region Konstanten
		/// <summary>
		/// Unterordner
		/// </summary>
		[KopierenNichtErlaubt]
		public override String Unterordner
		{
			get
			{
				return "Serienbrief";
			}
		}
		#endregion

		/// <summary>
		/// Konstruktor
		/// </summary>
		public WorddokumentServerClient() : this(string.Empty)
		{
		}

		/// <summary>
		/// Konstruktor mit Dateiname mit Ordner
		/// </summary>
		/// <param name="dateinameMitOrdner">Dateiname mit Ordner</param>
		public WorddokumentServerClient(string dateinameMitOrdner)
		{
			// Both server objects are created before the name is set, so WorddokumentServer is
			// never null for the methods below.
			WorddokumentServer = new Worddokument();
			WorddokumentServerOriginal = new Worddokument();
			DateiNameMitOrdner = dateinameMitOrdner;
		}

		#region Methoden
		#region Datei
		/// <summary>
		/// Erstellung des Kopie Dateinamens
		/// </summary>
		/// <param name="dateinameOriginal">Dateiname des Originals</param>
		/// <param name="b"></param>
		/// <returns>Kopie Dateiname</returns>
		public string ErstelleDateinameKopie(string dateinameOriginal, bool b)
		{
			// An empty or null original name gives an empty result without touching the server.
			string dateiname = string.Empty;

			if (!string.IsNullOrEmpty(dateinameOriginal))
			{
				int zaehler = 0;
				string suffix = WorddokumentServer.HoleSuffixKopie();
				// With b set, the copy suffix with counter 0 is added first; without it the
				// original name is kept, and only a collision leads to a suffix.
				if (b)
				{
					dateiname = WorddokumentServer.FuegeSuffixAn(dateinameOriginal, zaehler, suffix);
				}
				else
				{
					dateiname = dateinameOriginal;
				}

				// Collisions continue from counter 1, so the first free name after the initial
				// suffix gets the next number.
				dateiname = behandleDoppelteDateinamenServer(dateiname, zaehler + 1, suffix);
			}
			return dateiname;
		}

		/// <summary>
		/// Erstellt den Dateinamen mit Ordner der Sicherungskopie aus dem Originaldateiname
		/// </summary>
		/// <param name="dateinameOriginal">Dateiname des Originals</param>
		public void ErstelleUndSetzeDateinameSicherung(string dateinameOriginal)
		{
			if (!string.IsNullOrEmpty(dateinameOriginal))
			{
				// The backup sits beside the original in the same subfolder under the original
				// name plus ".bak", so each file has exactly one backup, which is overwritten.
				SetzeDateinameServerMitOrdner(dateinameOriginal + ".bak", Unterordner);
			}
		}

		#region Namensverwaltung
		/// <summary>
		/// Behandelt doppelte Dateinamen Server
		/// </summary>
		/// <param name="dateiname">Dateiname</param>
		/// <param name="zaehler">Zähler</param>
		/// <param name="suffix">Suffix</param>
		/// <returns>Eindeutiger Dateiname Server</returns>
		public string behandleDoppelteDateinamenServer(string dateiname, int zaehler, string suffix)
		{
			//NICHT LÖSCHEN!
			SetzeDateinameServerMitOrdner(dateiname, Unterordner);
			// Recursion ends only at a name that does not exist yet; every existing name adds one
			// recursion level and one more file check.
			if (funktionenClient.dateiVorhanden(WorddokumentServer.PfadAbsolut))
			{
				// The suffix is built from the name passed in, which may already carry a suffix;
				// how repeated suffixes combine depends on FuegeSuffixAn.
				string neuerDateiname = WorddokumentServer.FuegeSuffixAn(dateiname, zaehler, suffix);
				zaehler++;
				dateiname = behandleDoppelteDateinamenServer(neuerDateiname, zaehler, suffix);
			}
			return dateiname;
		}

		/// <summary>
		/// Erstellt und setzt den Server Dateinamen neu
		/// </summary>
		/// <param name="dateinameNeu">Eingabe Dateiname</param>
		public void SetzeDateinameServer(string dateinameNeu)
		{
			SetzeDateinameServerMitOrdner(ErstelleDateinameServer(true, dateinameNeu), Unterordner);
		}

		/// <summary>
		/// Erstellt den Dateinamen Server
		/// </summary>
		/// <param name="meldungWennDoppelt">Meldung wenn Dateiname doppelt im Server cache vorhanden ist</param>
		/// <param name="dateinameEingabe">Eingabe für den Dateinamen</param>
		/// <returns></returns>
		public string ErstelleDateinameServer(bool meldungWennDoppelt, string dateinameEingabe)
		{
			string dateinameServer = string.Empty;

			if (!string.IsNullOrEmpty(dateinameEingabe))
			{
				// Spaces become underscores and the extension is appended: "Brief Vorlage" becomes
				// "Brief_Vorlage" plus the value of HoleDateiendung.
				dateinameServer = dateinameEingabe.Replace(' ', '_');
				dateinameServer += HoleDateiendung();

				// When a duplicate is to be reported rather than avoided, the name is kept as is;
				// otherwise a free name is searched with "_" and counter 1.
				if (!meldungWennDoppelt)
				{
					dateinameServer = behandleDoppelteDateinamenServer(dateinameServer, 1, "_");
				}
			}

			return dateinameServer;
		}
		#endregion
		#endregion

		#region Server Client
		/// <summary>
		/// Speichert ein Worddokument vom Client auf dem Server
		/// </summary>
		/// <returns>Ergebnis</returns>
		public bool SpeichereWordDokumentClientAufServer()
		{
			bool retValue = false;

			if (!PruefeAllePfadeGesetzt())
			{
				MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiSpeichern", WorddokumentClient.Dateiname));
				return false;
			}

			// A renamed target means the old server file under the new name is removed first,
			// after the confirmation handled by LoescheDateiServerWennVorhanden.
			if (PruefeUnterschiedeServerPfade())
			{
				LoescheDateiServerWennVorhanden("wbMeldungLoeschenDateiBestehendFestplatte", "wbArztbriefVorlageLoeschen");
			}

			// Without a loaded client stream nothing is saved and the result stays false.
			if (StromDatei != null)
			{
				retValue = SpeichereDateiStreamAufServer(DateiServer.Dateiname, DateiServer.PfadAbsolut, StromDatei);
			}
			return retValue;
		}

		/// <summary>
		/// Ändert den Dateinamen im Server
		/// </summary>
		/// <returns>Ergebnis</returns>
		public bool AendereDateinamenWordDokumentAufServer()
		{
			if (!PruefePfadeServerGesetzt())
			{
				MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiSpeichern", WorddokumentServer.Dateiname));
				return false;
			}

			// The old file is deleted only when copying under the new name succeeded, so a failed
			// rename never loses the document and returns false.
			if (PruefeUnterschiedeServerPfade())
			{
				if (SpeichereDateiServerAufServer(WorddokumentServer.PfadAbsolut))
				{
					LoescheDateiServer();
				}
				else
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Kopiert eine Datei im Server mit Dateinamenänderung um und speichert sie im Server
		/// </summary>
		/// <returns></returns>
		public bool KopiereUndSpeichereWordDokument()
		{
			bool retValue = false;

			if (PruefeDateiServerVorhanden())
			{
				// The copy name always gets the copy suffix and then the next free number, so the
				// original is never overwritten.
				string pfad = HolePfadServer(ErstelleDateinameKopie(WorddokumentServerOriginal.Dateiname, true), false);
				retValue = SpeichereDateiServerAufServer(pfad);
			}
			return retValue;
		}

		/// <summary>
		/// Kopiert eine Datei im Server auf den Client
		/// </summary>
		public void ErstelleKopieClient()
		{
			if (PruefeDateiServerVorhanden())
			{
				DateipfadBasis dateinameServer = DateiServerOriginal;
				// If the folder dialog is cancelled, the path is empty and nothing is copied.
				string ordnerClient = waehlePfadClient();
				if (string.IsNullOrEmpty(ordnerClient))
				{
					return;
				}
				string dateiPfadClient = ordnerClient + "\\" + dateinameServer.Dateiname;

				// The Word management is started only for the copy and ended right after;
				// BeendeWordVerwaltungServer is not called if the save throws.
				StarteWordVerwaltungServer();
				bool ergebnis = SpeichereDateiServerAufClient(dateinameServer, dateiPfadClient);
				BeendeWordVerwaltungServer();

				if (ergebnis)
				{
					MeldungInformation.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDateiKopierenErfolgreich", dateiPfadClient));
				}
				else
				{
					MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiKopieren", dateinameServer.Dateiname));
				}
			}
		}

		/// <summary>
		/// Erstelle eine Sicherungskopie einer Datei im Server
		/// </summary>
		/// <returns>Ausführung erfolgreich</returns>
		public bool ErstelleSicherungskopie()
		{
			bool retValue = false;

			if (PruefeDateiServerVorhanden())
			{
				ErstelleUndSetzeDateinameSicherung(WorddokumentServerOriginal.Dateiname);
				bool schreibenErlaubt = true;
				// An existing backup is overwritten only after the user confirms with Yes; any
				// other answer leaves it unchanged and returns false.
				if (funktionenClient.dateiVorhanden(WorddokumentServer.PfadAbsolut))
				{
					if (!MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDateiVorhandenÜerschreiben", WorddokumentServer.Dateiname)).Equals(MessageBoxResult.Yes))
					{
						schreibenErlaubt = false;
					}
				}

				if (schreibenErlaubt)
				{
					retValue = SpeichereDateiServerAufServer(WorddokumentServer.PfadAbsolut);
				}
			}
			return retValue;
		}

		/// <summary>
		/// Stelle die Sicherungskopie einer Datei im Server wieder her
		/// </summary>
		public void StelleSicherungskopieWiederHer()
		{
			// After this call DateiServer points to the backup path; the check and copy below use
			// that path as the source.
			ErstelleUndSetzeDateinameSicherung(HoleDateinameServerOriginal());

			if (PruefeDateiVorhanden(DateiServer, AuflistungenAllgemein.ServerClient.Server, false))
			{
				// The backup is copied back over the original's path; the backup itself is kept.
				SpeichereDateiServerAufServer(WorddokumentServerOriginal.PfadAbsolut, WorddokumentServer);
			}
			else
			{
				string schluesselMeldung = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDateiNichtvorhanden", DateiServer.Dateiname);
				MeldungStop.meldung(ladeZeichenKetten("wbMeldungSicherungskopieNichtVorhanden"), schluesselMeldung);
			}
		}

		/// <summary>
		/// Speichert ein Worddokument
		/// </summary>
		/// <param name="modus">Modus 'Neuanlage' oder 'Ändern'</param>
		/// <param name="neuanlegenUeberTemplate">Ergebnis</param>
		/// <returns>Ergebnis</returns>
		public bool SpeichereWorddokument(AuflistungenEingabemasken.modusBearbeitung modus, bool neuanlegenUeberTemplate)
		{
			bool retValue = false;

			switch (DateiServerClient)
			{
				case AuflistungenAllgemein.ServerClient.Server:
					if (PruefeDateiPfadGesetzt(WorddokumentServer))
					{
						// Server mode reports the result of the save from the template or of the
						// rename; a new entry not created from a template stores nothing here and
						// the result stays false.
						switch (modus)
						{
							case AuflistungenEingabemasken.modusBearbeitung.neu:
								if (neuanlegenUeberTemplate)
								{
									if (StromDatei != null)
									{
										retValue = SpeichereDateiStreamAufServer(WorddokumentServer.Dateiname, WorddokumentServer.PfadAbsolut, StromDatei);
									}
									else
									{
										retValue = SpeichereDateiServerAufServer(WorddokumentServer.PfadAbsolut);
									}
								}
								break;
							case AuflistungenEingabemasken.modusBearbeitung.bearbeiten:
								retValue = AendereDateinamenWordDokumentAufServer();
								break;
						}
					}
					break;
				case AuflistungenAllgemein.ServerClient.Client:
					if (PruefeDateiPfadGesetzt(WorddokumentClient))
					{
						retValue = SpeichereWordDokumentClientAufServer();
						// The client file is deleted only after a successful upload.
						if (retValue)
						{
							LoescheDateiClient();
						}
					}
					break;
			}
			return retValue;
		}

		/// <summary>
		/// Prüft die Dateidaten
		/// </summary>
		/// <param name="ausgabeMeldung">Ausgabe Fehlermeldungen</param>
		/// <returns>Ergebnis</returns>
		public bool ValidiereDaten(bool ausgabeMeldung)
		{
			if (!PruefeDateiGewaehlt())
			{
				return false;
			}

			// Compared before SetzeDateinameServer changes the server name; afterwards the
			// original name could no longer be told apart from the input.
			bool addressierungGeaendert = DateiServerOriginal.DateinameOhneEndung != this.DateinameEingabe;

			SetzeDateinameServer(DateinameEingabe);
			bool retValue = true;

			if (!PruefeDateinamenGesetzt(ausgabeMeldung))
			{
				return false;
			}

			if(!PruefeDateinameServerValide(ausgabeMeldung))
			{
				return false;
			}

			if (!PruefeDateiClientAusgeweaehltVorhanden())
			{
				return false;
			}

			// Existing files are checked only for a changed name or a new client upload, so saving
			// under an unchanged name does not count as a conflict with itself.
			if (addressierungGeaendert || DateiServerClient.Equals(AuflistungenAllgemein.ServerClient.Client))
			{
				if (PruefeDateiBereitsVorhanden())
				{
					return false;
				}
			}
			return retValue;
		}

		/// <summary>
		/// Startet die Word-Verwaltung im Server
		/// </summary>
		public void StarteWordVerwaltungServer()
		{
			_arztbrieffunktionen.starteWordVerwaltungServer();
		}

		/// <summary>
		/// Beendet die Word-Verwaltung im Server
		/// </summary>
		public void BeendeWordVerwaltungServer()
		{
			_arztbrieffunktionen.beendeWordVerwaltungServer();
		}

		/// <summary>
		/// Lade verfügbare Vorlagen für die Aktualisierung
		/// </summary>
		/// <returns>Liste mit Dateinamen</returns>
		public System.Collections.Generic.List<string> LadeVerfuegbareVorlagenUpdate()
		{
			return _arztbrieffunktionen.LadeVerfuegbareVorlagenUpdate();
		}

		/// <summary>
		/// Wählt und setzt ein Worddokument als Client Dokument
		/// </summary>
		/// <returns>Ergebnis</returns>
		public bool WaehleUndSetzeWordDokument()
		{
			bool retVal = false;
			Tuple<string, string> t = waehleWorddokumentAus();
			string dateinameClient = t.Item1;
			string dateipfad = t.Item2;

			if (!string.IsNullOrEmpty(dateinameClient) && !string.IsNullOrEmpty(dateipfad))
			{
				string endung = new Worddokument(dateinameClient, dateipfad).DateiEndung;

				// For an outdated ".doc" the user can keep the file (Yes) or choose again; No
				// recurses into a new selection, so each rejection adds one level.
				if (endung == ".doc")
				{
					if (MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDateiEndungVeraltet", dateinameClient, ".doc", ".docx"), ladeZeichenKetten("wbDateiEndung"), MessageBoxButton.YesNo, (MessageBoxResult.No)).Equals(MessageBoxResult.Yes))
					{
						retVal = true;
					}
					else
					{
						retVal = WaehleUndSetzeWordDokument();
					}
				}
				else
				{
					retVal = true;
				}
			}

			// A cancelled dialog leaves the empty tuple, so nothing is changed and false is
			// returned.
			if (retVal)
			{
				WorddokumentClient = new Worddokument(dateinameClient, dateipfad);
				DateiServerClient = AuflistungenAllgemein.ServerClient.Client;
				// Without an entered name, the server name is taken from the client file name and
				// written back into the input.
				if (string.IsNullOrEmpty(this.DateinameEingabe))
				{
					SetzeDateinameServer(WorddokumentClient.DateinameOhneEndung);
					DateinameEingabe = DateiServer.DateinameOhneEndung;
				}
				else
				{
					SetzeDateinameServer(DateinameEingabe);
				}
				SetzeSpeicherStromClient(dateipfad);
			}
			return retVal;
		}

		/// <summary>
		/// Auswählen des Worddokuments
		/// </summary>
		/// <returns>Client Dateiname, Client Dateipfad</returns>
		public Tuple<string, string> waehleWorddokumentAus()
		{
			string dateiname = string.Empty;
			string dateipfad = string.Empty;

			Microsoft.Win32.OpenFileDialog fileLoader;
			fileLoader = new Microsoft.Win32.OpenFileDialog
			{
				DefaultExt = ".docx",
				Multiselect = false,
				Filter = ladeZeichenKetten("wbWordDokumente") + "|*.doc;*.docx"
			};

			bool? ergebnisSpeichern = fileLoader.ShowDialog();
			// ShowDialog returns null or false on cancel; both leave name and path empty.
			if (ergebnisSpeichern.HasValue)
			{
				if (ergebnisSpeichern.Value)
				{
					dateiname = fileLoader.SafeFileName;
					dateipfad = fileLoader.FileName;
				}
			}

			return new Tuple<string, string>(dateiname, dateipfad);
		}

		/// <summary>
		/// Wählt den gewünschten Pfad
		/// </summary>
		/// <returns>Pfad</returns>
		private string waehlePfadClient()
		{
			string client = string.Empty;

			FolderBrowserDialog dialog;
			dialog = new FolderBrowserDialog
			{
				SelectedPath = string.Empty,
				ShowNewFolderButton = true
			};

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				client = dialog.SelectedPath;
			}

			return client;
		}
		#endregion
		#endregion

		/// <summary>
		/// Erstellt das Worddokument im Server
		/// </summary>
		/// <returns>Worddokument</returns>
		private Worddokument erstelleWorddokumentServer()
		{
			Worddokument worddokumentServer = new Worddokument(ErmittleDateiname());
			worddokumentServer.PfadAbsolut = HolePfadServer(DateiNameMitOrdner, true);

			return worddokumentServer;
		}

		/// <summary>
		/// Erstellt eine Kopie aus einem Template
		/// </summary>
		/// <param name="gewaehltesDokument">Gewähltes Dokument</param>
		public void ErstelleKopieAusTemplate(string gewaehltesDokument)
		{
			if (!string.IsNullOrEmpty(gewaehltesDokument))
			{
				// Templates are read from the relative update folder; the server copy goes into
				// "Serienbrief" under the name without the country code.
				WorddokumentServerOriginal = new Worddokument(gewaehltesDokument, System.IO.Path.Combine("Datenbank\\Update\\UpdateArztbrief", gewaehltesDokument));
				DateiServerClient = AuflistungenAllgemein.ServerClient.Server;
				DateinameEingabe = WorddokumentServerOriginal.EntferneLaenderkuerzel();
				DateiNameMitOrdner = System.IO.Path.Combine("Serienbrief", DateinameEingabe) + WorddokumentServerOriginal.DateiEndung;
				WorddokumentServer = erstelleWorddokumentServer();
			}
		}

		/// <summary>
		/// LeseXML
		/// </summary>
		public override void LeseXML()
		{
			// Server object and original are built from the same stored name, so right after
			// loading no rename is pending.
			WorddokumentServer = erstelleWorddokumentServer();
			WorddokumentServerOriginal = erstelleWorddokumentServer();
			DateinameEingabe = WorddokumentServerOriginal.DateinameOhneEndung;
			DateiServerClient = AuflistungenAllgemein.ServerClient.Server;
		}

		/// <summary>
		/// SchreibeXML
		/// </summary>
		public override void SchreibeXML()
		{
			//wird nicht verwendet
		}

		#region überschriebene Methoden
		/// <summary>
		/// Konvertiert einen String pfad als Parameter in einen Speicherstrom.
		/// </summary>
		/// <param name="dateiPfad"></param>
		/// <returns>Dateistrom</returns>
		public override MemoryStream LadeSpeicherStromServer(string dateiPfad)
		{
			// Paths in the template folder are loaded through the letter functions by file name;
			// all others use the base loader.
			if (System.IO.Path.GetDirectoryName(dateiPfad) == _arztbrieffunktionen.holePfadWordVorlagen())
			{
				return _arztbrieffunktionen.ErstelleStromVorlage(System.IO.Path.GetFileName(dateiPfad));
			}
			return base.LadeSpeicherStromServer(dateiPfad);
		}

		/// <summary>
		/// Konvertiert einen String pfad als Parameter in einen Speicherstrom.
		/// </summary>
		/// <param name="dateiPfad"></param>
		/// <returns>Dateistrom</returns>
		public override System.IO.MemoryStream ErstelleSpeicherStromClient(string dateiPfad)
		{
			return _arztbrieffunktionen.ErstelleSpeicherStrom(dateiPfad);
		}

		/// <summary>
		/// Speichert ein Word-Template auf dem Server
		/// </summary>
		/// <param name="dateiname">Dateiname</param>
		/// <param name="dateiPfadServer">Dateipfad Server</param>
		/// <param name="speicherstrom">Speicherstrom</param>
		/// <returns>Ergebnis</returns>
		protected override bool SpeichereDateiStreamAufServer(string dateiname, string dateiPfadServer, MemoryStream speicherstrom)
		{
			// Starts as UnbekannterFehler, so a null stream or an exception ends in the general save error
			// message.
			AuflistungenFehler.FehlerDateiSpeichern retVal = AuflistungenFehler.FehlerDateiSpeichern.UnbekannterFehler;

			try
			{
				if (speicherstrom != null)
				{
					// The stream may already have been read or written; without rewinding, the
					// save would start at its end.
					speicherstrom.Position = 0;
					retVal = _arztbrieffunktionen.SpeichereWordVorlageMitPfad(dateiPfadServer, speicherstrom);
				}
			}
			catch (IOException ioEx)
			{
				Fehlermeldungen.meldungNormal(ioEx);
			}
			catch (Exception exc)
			{
				Fehlermeldungen.meldungNormal(exc);
			}

			bool retValue = false;
			switch (retVal)
			{
				case AuflistungenFehler.FehlerDateiSpeichern.KeinFehler:
					retValue = true;
					break;
				case AuflistungenFehler.FehlerDateiSpeichern.UnbekannterFehler:
					MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiSpeichern", dateiname));
					break;
				case AuflistungenFehler.FehlerDateiSpeichern.PfadZuLang:
					MeldungFehler.meldung(ladeWoerterbuchEintragAusEnum(retVal));
					break;
				// Other result values show no message and return false.
				default:
					break;
			}
			return retValue;
		}
		#endregion
	}
}
