/*
 * Passes a password when it contains at least one character from a list that each subclass
 * supplies.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;

using QuaroVio.Allgemein.Funktionen.Zeichenketten;

namespace QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet.BasisKlassen {
    public abstract class PasswortKomplexitaetTextBasis : PasswortKomplexitaetBasis {
        protected abstract List<string> ListeZeichen { get; }

        public override bool PruefeAnforderungIntern(SecureString passwort) {
            // NetworkCredential turns the SecureString into a plain string for the search.
            var typenPasswort = new NetworkCredential(string.Empty, passwort);
            
            // Only the first character of each entry counts. For example, with the list {"!",
            // "?"}, the password "ab?c" gives index 2 and so passes.
            return typenPasswort.Password.IndexOfAny(ListeZeichen.Select(x => x[0]).ToArray()) >= 0;
        }
    }
}
