using System;
using System.Globalization;
using System.Linq;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenzugriff;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Lizenz beim Programmstart: die Testzeit des Lizenzvertrags (Lizenzvertrag.pruefeAblaufLizenzvertrag), die jeder Start ohne Zustimmung durchläuft.
    /// </summary>
    public class LizenzvertragTests
    {
        /// <summary>
        /// Der Lizenzvertrag, wie die Datenkomponente ihn liefert (ohne Zustimmung, Installationsdatum): am 30. Tag
        /// nach der Installation läuft die Testzeit noch, am 31. ist sie abgelaufen und der Start endet.
        /// </summary>
        [Fact]
        public void TestzeitEndetDreissigTageNachDerInstallation()
        {
            Assert.True(ladeLizenzvertrag(DateTime.Today.AddDays(-30)).pruefeAblaufLizenzvertrag());
            Assert.False(ladeLizenzvertrag(DateTime.Today.AddDays(-31)).pruefeAblaufLizenzvertrag());
        }

        private static Lizenzvertrag ladeLizenzvertrag(DateTime installation)
        {
            DatenbehaelterDBF<LizenzvertragListe, Lizenzvertrag> behaelter = new DatenbehaelterDBF<LizenzvertragListe, Lizenzvertrag>((QuaroVioServerDiensteClient)null)
            {
                xmlErgebnis = "<VFPData><lizenzvertrag><agreement>false</agreement><installdat>"
                              + installation.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "</installdat></lizenzvertrag></VFPData>"
            };
            Lizenzvertrag lizenz = Assert.Single(behaelter.ladeListeDirekt());
            Assert.False(lizenz.zustimmung);
            return lizenz;
        }
    }
}
