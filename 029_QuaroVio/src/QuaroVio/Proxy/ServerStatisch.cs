/*
 * Holds the single shared service client used by the proxy helpers. starteServer must succeed
 * before any of them is called, and beendeServer ends the session.
 */
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System;
using System.ServiceModel;

namespace QuaroVio.Proxy
{
	public static class ServerStatisch
	{
		#region Variablen

		public static QuaroVioServerDiensteClient funktionenClient;

		#endregion Variablen

		#region Funktionen

		public static bool starteServer(InstanceContext kontext, Guid clientGuid)
		{
			bool ergebnis = false;

			try
			{
				// Client starten
				funktionenClient = new QuaroVioServerDiensteClient(kontext);
				// The client only counts as started once the server has accepted this client id
				// without an exception.
				funktionenClient.starteServer(clientGuid);
				ergebnis = true;
			}
			catch (EndpointNotFoundException ex)
			{
				// EndpointNotFoundException derives from CommunicationException, so it has to be
				// caught first to get the message that includes the server address.
				ergebnis = false;
				Funktionen.FehlermeldungenProxy.meldungFehlerVerbindungDatenbank(ex);
			}
			catch (TimeoutException ex)
			{
				ergebnis = false;
				Fehlermeldungen.meldungNormal(ex);
				BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerTimeout");
			}
			catch (CommunicationException ex)
			{
				ergebnis = false;
				Fehlermeldungen.meldungNormal(ex);
				BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerCommunicationException");
			}
			catch (Exception ex)
			{
				// Every failure returns false after logging; a client that was already created
				// stays assigned to funktionenClient.
				ergebnis = false;
				Fehlermeldungen.meldungNormal(ex);
				BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerVerbindungDatenbank");
			}

			return ergebnis;
		}

		public static bool PruefeErstellungInterneDatensicherung(Signatur signatur)
		{
			return funktionenClient.PruefeErstellungDatensicherungIntern(signatur);
		}

		public static void starteInterneSicherung(Signatur signatur)
		{
			funktionenClient.ErstelleDatensicherungIntern(signatur);
		}

		public static void beendeServer()
		{
			try
			{
				funktionenClient.beendeServer();
			}
			catch (Exception ex)
			{
				// Errors on shutdown, including a client that was never created, are only logged.
				Fehlermeldungen.meldungNormal(ex);
			}
		}

		#endregion Funktionen
	}
}
