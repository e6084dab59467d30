/*
 * Requires at least one uppercase letter taken from the language's letter resource.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Allgemein.Funktionen;

using QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet {
    public class PasswortKomplexitaetGrossbuchstaben : PasswortKomplexitaetAlphabetBasis {
        public override string BeschreibungPruefung => HoleUebersetzungFuerWoerterbuchEintrag("wbPasswortKomplexitaetGrossbuchstabe");

        /// <summary>
        /// Uppercases the letters with the current culture. The XML is reloaded on every access.
        /// </summary>
        protected override List<string> ListeZeichen => LadeBuchstabenAusXml().Select(x => x.ToUpper()).ToList();
    }
}
