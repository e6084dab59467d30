/*
 * Logs a database connection failure and shows the localized message followed by the configured
 * server address.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System;
using System.ServiceModel;

namespace QuaroVio.Proxy.Funktionen
{
	public static class FehlermeldungenProxy
	{
		#region Funktionen

		public static void meldungFehlerVerbindungDatenbank(Exception ex)
		{
			Fehlermeldungen.meldungNormal(ex);

			// Reads the address of the epServer endpoint configuration; removing
			// /QuaroVioServerDienste leaves the base address for the message.
			string url = new ChannelFactory<QuaroVioServerDienste>("epServer").Endpoint.Address.ToString();

			BenachrichtigungFehler.meldungZeichenkette(SprachDateien.ladeZeichenKetten("wbMeldungFehlerVerbindungDatenbank") + Environment.NewLine + Environment.NewLine + url.Replace("/QuaroVioServerDienste", ""));
		}

		#endregion Funktionen
	}
}
