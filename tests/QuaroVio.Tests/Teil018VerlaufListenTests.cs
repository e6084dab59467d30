using System;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Auswahllisten Allgemein/Stamm/Verlauf/Verwandte/Ueberweisung aus 002 (Ressourcen/SystemXML), gelesen wie das Programm sie liest.
    /// </summary>
    public class Teil018VerlaufListenTests
    {
        [Fact]
        public void AlkoholrechnerRechnetEinBierProTagInGrammAlkoholUm()
        {
            // wie VmAlkoholrechner: Getränk aus Verlauf.Alkoholika, Anzahl je Tag eingegeben
            Alkoholika bier = Alkoholika.holeOption("1");
            bier.anzahlTag = 1;

            // 0,5 l Bier mit 5 % vol: 500 ml * 0,05 * 0,789 g/ml = 19,7 g Alkohol
            Assert.Equal(19.7, Math.Round(bier.grammTag, 1));
        }
    }
}
