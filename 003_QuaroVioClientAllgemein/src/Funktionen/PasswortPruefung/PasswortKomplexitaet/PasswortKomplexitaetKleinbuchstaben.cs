/*
 * Requires at least one lowercase letter from the language's letter resource.
 */
using System.Collections.Generic;

using QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet {
    public class PasswortKomplexitaetKleinbuchstaben : PasswortKomplexitaetAlphabetBasis {
        public override string BeschreibungPruefung => HoleUebersetzungFuerWoerterbuchEintrag("wbPasswortKomplexitaetKleinbuchstabe");

        /// <summary>
        /// The letters are used as loaded, and the file is read again on each access.
        /// </summary>
        protected override List<string> ListeZeichen => LadeBuchstabenAusXml();
    }
}
