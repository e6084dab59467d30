using System.Collections.Generic;
using System.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.NachfrageEinzelwertRadioGroup;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Auswahllisten aus 002 (Ressourcen/SystemXML), gelesen wie das Programm sie liest.
    /// </summary>
    public class Teil002AuswahllistenTests
    {
        // Werte von System.Windows.MessageBoxResult, die die Aufrufer vergleichen (das Testprojekt
        // übersetzt nicht gegen WPF, darum die Zahlen aus ergebnisnachfrage).
        private const int JA = 6;
        private const int ABBRECHEN = 2;
        private const int NEIN = 7;

        [Fact]
        public void NachfrageKeineInsulintherapieBeiBasalratenBietetJaAbbrechenUndNein()
        {
            // wie UebernahmeDatenBasis.SetzeKeineInsulintherapieMitLoeschen: bisher/empfohlen und die Art der Daten als Ersetzungen
            NachfrageRadioGroupListe liste = NachfrageRadioGroup.ladeListe(
                AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup.NachfrageUebernahmeInsulinBasaralteBisherigeTherapie,
                new List<string> { "wbBisher", "wbBasalraten" });

            // Ja: aktivieren und empfohlen übernehmen, Abbrechen: aktivieren ohne Import, sonst nicht aktivieren
            Assert.Equal(new[] { JA, ABBRECHEN, NEIN }, liste.Select(x => x.ergebnisnachfrage).ToArray());
        }
    }
}
