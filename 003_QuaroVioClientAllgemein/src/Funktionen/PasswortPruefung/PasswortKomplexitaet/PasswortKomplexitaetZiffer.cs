/*
 * Requires at least one character from the shared list of digits.
 */
using System.Collections.Generic;
using QuaroVio.Konstanten;

using QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet {
    public class PasswortKomplexitaetZiffer : PasswortKomplexitaetTextBasis {
        public override string BeschreibungPruefung => HoleUebersetzungFuerWoerterbuchEintrag("wbPasswortKomplexitaetZiffer");

        /// <summary>
        /// Only the first character of each list entry is matched.
        /// </summary>
        protected override List<string> ListeZeichen => Sonstige.LISTEZIFFERN;
    }
}
