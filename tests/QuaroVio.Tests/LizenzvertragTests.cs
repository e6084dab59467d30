using System;
using System.Globalization;
using System.Linq;
using QuaroVio.Daten.AuswahlOptionen.Klassen.LizenzVertrag;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenzugriff;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Lizenz beim Programmstart: die Wahl im Lizenzdialog (LizenzvertragOptionen) und die Testzeit des
    /// Lizenzvertrags (Lizenzvertrag.pruefeAblaufLizenzvertrag), die jeder Start ohne Zustimmung durchläuft.
    /// </summary>
    public class LizenzvertragTests
    {
        /// <summary>
        /// Der Dialog bietet ablehnen, testen und annehmen: nur annehmen gilt als Zustimmung, ablehnen und keine
        /// Wahl beenden den Start, testen läuft weiter ohne Zustimmung.
        /// </summary>
        [Fact]
        public void LizenzdialogBietetAblehnenTestenUndAnnehmen()
        {
            LizenzvertragOptionenListe optionen = LizenzvertragOptionen.ladeListe();
            LizenzvertragOptionen ablehnen = LizenzvertragOptionen.holeOption(LizenzvertragOptionen.SPEICHERWERTOPTIONLIZENZVERTRAGABLEHNEN);
            LizenzvertragOptionen testen = optionen.Single(x => x.schluessel == LizenzvertragOptionen.SCHLUESSELOPTIONLIZENZVERTRAGTESTEN);
            LizenzvertragOptionen annehmen = optionen.Single(x => x.schluessel == LizenzvertragOptionen.SCHLUESSELOPTIONLIZENZVERTRAGANNEHMEN);

            Assert.Equal(3, optionen.Count);
            Assert.True(LizenzvertragOptionen.istLizenzvertragAbgelehnt(ablehnen));
            Assert.True(LizenzvertragOptionen.istLizenzvertragAbgelehnt(null));
            Assert.False(LizenzvertragOptionen.istLizenzvertragAbgelehnt(testen));
            Assert.False(LizenzvertragOptionen.istLizenzvertragAngenommen(testen));
            Assert.True(LizenzvertragOptionen.istLizenzvertragAngenommen(annehmen));
            Assert.False(LizenzvertragOptionen.istLizenzvertragAbgelehnt(annehmen));
        }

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
