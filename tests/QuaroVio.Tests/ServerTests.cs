using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Proxy;
using QuaroVio.Server;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Startet die Dienste über ServerDienst.starteHosts, wie ServerDienst.OnStart (Konfiguration aus
    /// QuaroVio.Server.exe.config, jeder Endpunkt auf einem freien Port auf 127.0.0.1): je Dienst der Konfiguration
    /// ein geöffneter Host; dann info() und serverVersion() über QuaroVioServerDiensteClient.
    /// </summary>
    public class ServerTests
    {
        [Fact]
        public void AchtDiensteStartenUndServerDiensteAntworten()
        {
            using (Testserver server = new Testserver())
            {
                string[] dienste = XDocument.Load(server.dateiKonfiguration).Descendants("service").Select(x => (string)x.Attribute("name")).ToArray();
                Assert.Equal(dienste.OrderBy(x => x).Select(x => x + "=" + CommunicationState.Opened), server.zustaendeHosts.OrderBy(x => x));

                server.verbinde(Signatur.LeererWert);
                Assert.StartsWith("DPVServerdienste - ", ServerStatisch.funktionenClient.info());
                Assert.Equal(typeof(ServerDienst).Assembly.GetName().Version.ToString(), ServerStatisch.funktionenClient.serverVersion()?.ToString());
            }
        }
    }
}
