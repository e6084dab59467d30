using System.Net;
using System.Net.Sockets;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Hilfen der Tests, die Server und Importdienst starten
    /// </summary>
    internal static class Testumgebung
    {
        /// <summary>
        /// ein freier Port auf 127.0.0.1
        /// </summary>
        public static int holeFreienPort()
        {
            TcpListener horcher = new TcpListener(IPAddress.Loopback, 0);
            horcher.Start();
            int port = ((IPEndPoint)horcher.LocalEndpoint).Port;
            horcher.Stop();
            return port;
        }
    }
}
