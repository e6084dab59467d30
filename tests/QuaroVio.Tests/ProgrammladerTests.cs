using System.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Installation;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Programmlader (034): was der Konstruktor des LadeProgrammViewModel vor der ersten Seite aus den
    /// Auswahllisten nachschlägt. Das Viewmodel selbst braucht Burn und WPF und läuft hier nicht.
    /// </summary>
    public class ProgrammladerTests
    {
        [Fact]
        public void ProgrammladerFindetAusweichspracheUndInstallationsarten()
        {
            // Andere Windows-Sprache: der Konstruktor setzt en-GB und liest dessen sprachdatei.
            Assert.Equal("en-GB", Sprache.holeSprache("en-GB").sprachdatei);

            // Voreinstellung und Liste der Seite SeiteArtInstallation: schluessel wird zu artenInstallation.
            Assert.Equal(AuflistungenInstallation.artenInstallation.Einzelplatz,
                (AuflistungenInstallation.artenInstallation)OptionenInstallation.holeOption("0").schluessel);
            Assert.Equal(new[] { 0, 1, 2 }, OptionenInstallation.ladeListe().Select(o => o.schluessel));
        }
    }
}
