using System.Collections.Generic;
using System.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Fragebogen-Auswahllisten (SystemXML/Patientenfrageboegen): die Punkte (rechenwert) der
    /// Antworten, so wie Coping sie summiert.
    /// </summary>
    public class Teil018FrageboegenListenTests
    {
        [Fact]
        public void PAIDAntwortenVomTabletErgebenSummeMalFaktor()
        {
            Coping coping = new Coping { validierungErlaubt = true };

            // 10 x "großes Problem" (4 Punkte) und 10 x "kein Problem" (0 Punkte): 40 x 1,25 = 50
            List<int> antworten = Enumerable.Repeat(4, 10).Concat(Enumerable.Repeat(0, 10)).ToList();

            Assert.True(coping.importiereDatenTablet(antworten, AuflistungenCoping.Fragebogen.PAID));
            Assert.Equal(50, coping.PAIDGesamt);
            Assert.True(coping.IstErgebnisAuffaellig);
        }
    }
}
