using QuaroVio.Allgemein.Erweiterungen;
using Xunit;

namespace QuaroVio.Tests
{
    public class AllgemeinTests
    {
        [Fact]
        public void InListeFindetNurEnthalteneWerte()
        {
            Assert.True(3.inListe(1, 2, 3));
            Assert.False(4.inListe(1, 2, 3));
        }
    }
}
