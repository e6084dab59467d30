using System;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Befunde aus Issue 73 in 002 (QuaroVio.Allgemein).
    /// </summary>
    public class Issue73AllgemeinTests
    {
        /// <summary>
        /// Zahl und Datum als Werte der object-params-Ersetzungen erscheinen als Text, nicht als Fehlertext.
        /// </summary>
        [Fact]
        public void ErsetzungSetztZahlUndDatumAlsTextEin()
        {
            DateTime datum = new DateTime(2024, 5, 6);

            Assert.Equal("3 Schulungen am " + datum, ZeichenkettenErsetzung.ersetzeZeichenketteErsetzeNurBenoetigte("{0} Schulungen am {1}", 3, datum));
            Assert.Equal("geschult am " + datum, ZeichenkettenErsetzung.ersetzeZeichenketteErsetzeUebrigePlatzhalter("geschult am {0}", datum));
        }
    }
}
