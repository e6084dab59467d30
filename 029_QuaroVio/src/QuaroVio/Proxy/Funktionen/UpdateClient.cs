/*
 * Downloads the client installer from the server into the user's temp folder and hands it to a
 * local update service over a named pipe. ladeInstallationsDatei must run before
 * starteUpdateUeberPipe, because the pipe message carries the temp path of that file.
 * installationsdateiDa checks the same path.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using System;
using System.IO;
using System.IO.Pipes;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceProcess;

namespace QuaroVio.Proxy.Funktionen
{
	public class UpdateClient
	{
		#region Variablen

		private const string DATEINAMEUPDATEDATEI = "QuaroVioClientInstallation.exe";

		#endregion Variablen

		#region Funktionen

		public void ladeInstallationsDatei()
		{
			using (Stream stream = ServerStatisch.funktionenClient.ladeDatei(@"Datenbank\Update\UpdateClient\" + DATEINAMEUPDATEDATEI))
			{
				// File.Create overwrites any installer left in temp by an earlier download.
				using (FileStream fileStream = File.Create(Path.Combine(Path.GetTempPath(), DATEINAMEUPDATEDATEI)))
				{
					stream.CopyTo(fileStream);
				}
			}
		}

		public bool installationsdateiDa()
		{
			return File.Exists(Path.Combine(Path.GetTempPath(), DATEINAMEUPDATEDATEI));
		}

		private bool starteUpdateDienst()
		{
			ServiceController controller = new("DPVClientUpdateDienst");

			try
			{
				// A service that is already running counts as success, so Start is only called on
				// a stopped service.
				if (controller.Status == ServiceControllerStatus.Running)
				{
					return true;
				}

				controller.Start();
			}
			catch (Exception ex)
			{
				// Any failure from reading Status or calling Start is reported and returned as
				// false.
				Fehlermeldungen.meldungNormal(ex);
				return false;
			}

			return true;
		}

		public bool starteUpdateUeberPipe()
		{
			if (!starteUpdateDienst())
			{
				MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbMeldungClientAktualisierungNichtMoeglich"));
				return false;
			}

			NamedPipeClientStream pipeClient = new("127.0.0.1", "DPVClientUpdatePipe", PipeDirection.Out, PipeOptions.None, TokenImpersonationLevel.Impersonation);
			// Connect has no timeout and waits until the pipe server accepts.
			pipeClient.Connect();

			StreamWriter sw = new(pipeClient);

			string dateipfad = Path.Combine(Path.GetTempPath(), DATEINAMEUPDATEDATEI);
			Uri uriServer = new ChannelFactory<QuaroVioServerDienste>("epServer").Endpoint.Address.Uri;

			// Passes "|" and four values: the temp installer path, the DirectoryPath setting, and
			// the host and port from the "epServer" endpoint.
			string verbindungsString = Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.verbindeZeichenketten("|", dateipfad, Konfiguration.ladeEinstellung("DirectoryPath"), uriServer.Host, uriServer.Port.ToString());

			sw.WriteLine(verbindungsString);
			// Flush before Close so the buffered line reaches the pipe.
			sw.Flush();
			pipeClient.Close();
			return true;
		}

		#endregion Funktionen
	}
}
