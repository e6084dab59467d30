/*
 * Requires a minimum password length and puts that number into its localized description.
 */
using System.Security;

using QuaroVio.Allgemein.Funktionen.Zeichenketten;

using QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet {
    public class PasswortKomplexitaetLaenge : PasswortKomplexitaetBasis {
        private const int MINDESTLAENGEPASSWORT = 8;

        public override string BeschreibungPruefung => ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbPasswortKomplexitaetMindestlaenge", MINDESTLAENGEPASSWORT);

        public override bool PruefeAnforderungIntern(SecureString passwort) {
            // Counts the characters in the SecureString. For example, 7 characters fail and 8
            // pass.
            return passwort.Length >= MINDESTLAENGEPASSWORT;
        }
    }
}
