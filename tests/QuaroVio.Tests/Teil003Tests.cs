using System.Security;
using QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Regeln aus 003 (QuaroVio.Client.Allgemein), die ohne WPF laufen.
    /// </summary>
    public class Teil003Tests
    {
        private static SecureString sicher(string text)
        {
            var passwort = new SecureString();
            foreach (char zeichen in text)
            {
                passwort.AppendChar(zeichen);
            }
            return passwort;
        }

        /// <summary>
        /// Die Passwortregeln für Groß- und Kleinbuchstaben lesen die Buchstaben der Sprache aus der
        /// Buchstabenliste (QuaroVio.Allgemein.Ressourcen.Buchstaben); ein Umlaut zählt mit.
        /// </summary>
        [Fact]
        public void PasswortregelnErkennenGrossUndKleinbuchstabenDerSprache()
        {
            var grossbuchstaben = new PasswortKomplexitaetGrossbuchstaben();
            var kleinbuchstaben = new PasswortKomplexitaetKleinbuchstaben();

            grossbuchstaben.PruefeAnforderung(sicher("Ä1#"));
            kleinbuchstaben.PruefeAnforderung(sicher("Ä1#"));
            Assert.True(grossbuchstaben.ErgebnisPruefung);
            Assert.False(kleinbuchstaben.ErgebnisPruefung);

            grossbuchstaben.PruefeAnforderung(sicher("ö1#"));
            kleinbuchstaben.PruefeAnforderung(sicher("ö1#"));
            Assert.False(grossbuchstaben.ErgebnisPruefung);
            Assert.True(kleinbuchstaben.ErgebnisPruefung);
        }
    }
}
