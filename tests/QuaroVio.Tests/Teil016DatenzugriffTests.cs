using System.IO;
using System.Text;
using QuaroVio.Allgemein.Funktionen;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Teil 016, Datenzugriff: die Antwort des Servers wird vor dem Lesen von Steuerzeichen bereinigt
    /// (DatenbehaelterDBF.bereinigeXmlErgebnis über Datenstrom).
    /// </summary>
    public class Teil016DatenzugriffTests
    {
        [Fact]
        public void SteuerzeichenWerdenAusDerAntwortEntferntUndDerStromStehtAmAnfang()
        {
            string antwort = "<VFPData><termin><text>A&#x3;B&#x1e;C&#x03;\u0001D&amp;E&#xE4;</text></termin></VFPData>";
            MemoryStream ziel = new MemoryStream();

            using (MemoryStream quelle = new MemoryStream(Encoding.UTF8.GetBytes(antwort)))
            {
                new Datenstrom().entferneSonderzeichenAusStrom(quelle, ziel);
            }

            Assert.Equal(0, ziel.Position);
            Assert.Equal("<VFPData><termin><text>ABCD&amp;E&#xE4;</text></termin></VFPData>", new StreamReader(ziel, Encoding.UTF8).ReadToEnd());
        }
    }
}
