/*
 * Requires at least one character from the shared list of special characters.
 */
using System.Collections.Generic;

using QuaroVio.Konstanten;

using QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet {
    public class PasswortKomplexitaetSonderzeichen : PasswortKomplexitaetTextBasis {
        public override string BeschreibungPruefung => HoleUebersetzungFuerWoerterbuchEintrag("wbPasswortKomplexitaetSonderzeichen");
        
        /// <summary>
        /// The list is read from the shared constants on each access.
        /// </summary>
        protected override List<string> ListeZeichen => Sonstige.LISTESONDERZEICHEN;
    }
}
