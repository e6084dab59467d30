using System.Net;
using System.Net.NetworkInformation;

namespace QuaroVio.Allgemein.Funktionen.NetzwerkKommunikation
{
    public static class Netzwerk
    {
        /// <summary>
        /// Only listening TCP sockets are checked; UDP and outgoing connections are ignored. The
        /// port can still be taken between this check and its use.
        /// </summary>
        public static bool portFrei(int port)
        {
            // Evaluate current system tcp connections. This is the same information provided
            // by the netstat command line application, just in .Net strongly-typed object
            // form.  We will look through the list, and if our port we would like to use
            // in our TcpClient is occupied, we will set isAvailable to false.
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] tcpConnInfoArray = ipGlobalProperties.GetActiveTcpListeners();

            bool isAvailable = true;
            foreach (IPEndPoint endpoint in tcpConnInfoArray)
            {
                if (endpoint.Port == port)
                {
                    isAvailable = false;
                    break;
                }
            }
            return isAvailable;
        }

        public static int naechsterFreierPort(int port)
        {
            // The search starts at port + 1, so the given port itself is never returned.
            int freierPort = port + 1;
            while (!portFrei(freierPort))
            {
                freierPort++;
            }
            return freierPort;
        }


    }

}
