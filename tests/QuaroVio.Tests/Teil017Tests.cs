using QuaroVio.Daten.Allgemein.BasisKlassen;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Regeln aus 017 (QuaroVio.Daten.Allgemein.BasisKlassen), auf denen der Arztbriefdruck aufbaut.
    /// </summary>
    public class Teil017Tests
    {
        /// <summary>
        /// Die Unterschriftszeile nennt beide Ärzte mit sechs Leerzeichen dazwischen; ist der
        /// verantwortliche Arzt derselbe, steht der Name nur einmal.
        /// </summary>
        [Fact]
        public void UnterschriftNenntJedenArztEinmal()
        {
            Assert.Equal("Dr. A      Dr. B", new UnterschriftArztbrief("Dr. A", "Dr. B").unterschriftArztbrief);
            Assert.Equal("Dr. A", new UnterschriftArztbrief("Dr. A", "Dr. A").unterschriftArztbrief.Trim());
            Assert.Equal("Dr. B", new UnterschriftArztbrief("", "Dr. B").unterschriftArztbrief);
        }
    }
}
