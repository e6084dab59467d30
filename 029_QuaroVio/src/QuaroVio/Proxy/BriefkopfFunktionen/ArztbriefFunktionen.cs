/*
 * Client-side wrapper around the Arztbrief service that downloads Word templates into the
 * temporary working folder and uploads edited ones back. starteWordVerwaltungServer opens the one
 * service client that the server-facing methods share, so it must run first and
 * beendeWordVerwaltungServer last. Loading runs from the lock check through a server download into
 * a MemoryStream and onto disk, returning the local path. Saving reads the local file into memory
 * and sends it to the template folder of the current signature.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Austausch;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Ausgaben;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Windows;

namespace QuaroVio.Proxy.BriefkopfFunktionen
{
	/// <summary>
	/// Acts as its own callback receiver: the InstanceContext built from this instance lets the
	/// service call meldung, which ignores the message.
	/// </summary>
	public class ArztbriefFunktionen : QuaroVioArztbriefServerCallback
	{
		#region Variablen

		private QuaroVioArztbriefServerClient _arztbriefClient;

		#endregion Variablen

		#region Funktionen

		public void starteWordVerwaltungServer()
		{
			// Opens a duplex session; until this runs _arztbriefClient is null and every method
			// that calls the service throws.
			_arztbriefClient = new QuaroVioArztbriefServerClient(new InstanceContext(this));
			_arztbriefClient.Open();
		}

		public void beendeWordVerwaltungServer()
		{
			_arztbriefClient.Close();
		}

		public string ladeWordVorlage(string dateiname, out bool vorlageGesperrt, out bool vorlageNichtVorhanden)
		{
			//Wird gerade ein Dokument gesperrt?

			vorlageGesperrt = false;
			vorlageNichtVorhanden = false;

			// The unboxing casts throw if the application id or signature has not yet been stored
			// in Application.Current.Properties.
			Guid guid = (Guid)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.idAnwendung];
			Signatur signatur = (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];

			// The server decides per application id whether the template may be used; on refusal
			// the caller gets an empty path with vorlageGesperrt set, and nothing is downloaded.
			if (!_arztbriefClient.pruefeObVorlageVerfuegbar(guid, dateiname, signatur))
			{
				vorlageGesperrt = true;
				return string.Empty;
			}

			return ladeWordVorlage(dateiname, out vorlageNichtVorhanden);
		}

		public MemoryStream ErstelleStromVorlage(string dateiname)
		{
			return _arztbriefClient.ladeVorlage(dateiname, (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]);
		}

		public MemoryStream ErstelleStromVorlagePfad(string pfad)
		{
			return _arztbriefClient.ladeVorlage(pfad, (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]);
		}

		public string ladeWordVorlage(string dateiname, out bool vorlageNichtVorhanden)
		{
			MemoryStream vorlageStrom = ErstelleStromVorlage(dateiname);
			string pfad = ladeWordVorlage(dateiname, vorlageStrom, out vorlageNichtVorhanden);

			// The downloaded stream is only needed until it is on disk; a null stream from the
			// server is tolerated here.
			vorlageStrom?.Close();
			vorlageStrom?.Dispose();

			return pfad;
		}

		public string ladeWordVorlage(string dateiname, MemoryStream vorlageStrom, out bool vorlageNichtVorhanden)
		{
			string ergebnis = string.Empty;
			vorlageNichtVorhanden = false;

			if (vorlageStrom != null)
			{
				try
				{
					//Pfad zum Arbeitsverzeichnis für Word-Vorlagen
					string pfad = (string)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.pfadTemporaer];

					// CopyTo starts at the current position, so rewinding makes sure the whole
					// template is written even if the stream was left at its end.
					vorlageStrom.Seek(0, SeekOrigin.Begin);

					using (FileStream dateiStrom = File.Create(Path.Combine(pfad, dateiname)))
					{
						vorlageStrom.CopyTo(dateiStrom);
					}
					string pfadEmpfangendeDatei = Path.Combine(pfad, dateiname);

					if (File.Exists(pfadEmpfangendeDatei))
					{
						ergebnis = pfadEmpfangendeDatei;
					}
					else
					{
						vorlageNichtVorhanden = true;
					}
				}
				catch (IOException ex)
				{
					// An I/O failure is logged and shown, then an empty path is returned with
					// vorlageNichtVorhanden still false, which tells it apart from a missing
					// template.
					Fehlermeldungen.meldungNormal(ex);
					BenachrichtigungFehler.meldungZeichenkette(ex.Message);
				}
			}
			else
			{
				vorlageNichtVorhanden = true;
			}
			return ergebnis;
		}

		public void vorlageFreigeben(string pfadVorlage)
		{
			// The lock is released by application id, not by file.
			_arztbriefClient.vorlageFreigeben((Guid)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.idAnwendung]);
		}

		public MemoryStream ErstelleSpeicherStrom(string pfadVorlage)
		{
			MemoryStream speicherStrom = null;

			// Returns null when the file does not exist or cannot be read; a filled stream is left
			// positioned at its end.
			if (File.Exists(pfadVorlage))
			{
				try
				{
					using (System.IO.FileStream fileStream = new(pfadVorlage, FileMode.Open, FileAccess.Read))
					{
						speicherStrom = new();
						fileStream.CopyTo(speicherStrom);
					}
				}
				catch (IOException ex)
				{
					Fehlermeldungen.meldungNormal(ex);
					BenachrichtigungFehler.meldungZeichenkette(Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerDateiSpeichern", Path.GetFileName(pfadVorlage)));
					speicherStrom = null;
				}
			}

			return speicherStrom;
		}

		public void speichereWordVorlage(string pfadVorlage, bool speichernErlaubt)
		{
			if (speichernErlaubt)
			{
				// Only the file name is kept; for example, a local path ending in Brief.docx is
				// saved as Datenbank\Daten\<signature folder>\Serienbrief\Brief.docx on the
				// server.
				speichereWordVorlage(Path.GetFileName(pfadVorlage), ErstelleSpeicherStrom(pfadVorlage));
			}
		}

		public bool speichereWordVorlage(string dateiname, MemoryStream speicherStrom)
		{
			bool ergebnis = false;

			if (speicherStrom != null)
			{
				// True only when the server reports KeinFehler; a null stream returns false
				// without calling the server.
				ergebnis = SpeichereWordVorlageMitPfad(Path.Combine(holePfadWordVorlagen(), dateiname), speicherStrom) == AuflistungenFehler.FehlerDateiSpeichern.KeinFehler;
			}

			return ergebnis;
		}

		public string holePfadWordVorlagen()
		{
			Signatur signatur = (Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];
			return Path.Combine("Datenbank", "Daten", signatur.HoleOrdnerSignatur(), @"Serienbrief");
		}

		public AuflistungenFehler.FehlerDateiSpeichern SpeichereWordVorlageMitPfad(string dateipfad, MemoryStream speicherStrom)
		{
			return _arztbriefClient.SpeichereVorlage(dateipfad, speicherStrom);
		}

		public List<string> LadeVerfuegbareVorlagenUpdate()
		{
			return _arztbriefClient.ladeVorlagenTemplates(@"Datenbank\Update\UpdateArztbrief");
		}

		public void meldung(string benachrichtigung)
		{
		}

		#endregion Funktionen
	}
}
