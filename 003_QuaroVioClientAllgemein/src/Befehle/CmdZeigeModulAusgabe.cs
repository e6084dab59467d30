/*
 * Configures a CmdZeigeModulBasis command by writing a module, workspace form and ribbon name into
 * the fields it inherits.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulAusgabe
        : CmdZeigeModulBasis
    {
        /// <summary>
        /// The parameterless form passes the MdlAusgaben defaults on to the three-argument
        /// constructor.
        /// </summary>
        public CmdZeigeModulAusgabe() : this("MdlAusgaben", "FrmAusgaben", "MnAusgaben") { }

        public CmdZeigeModulAusgabe(string modul, string arbeitsbereich, string menu)
            : base()
        {
            neuesModul = modul;
            uriStringArbeitsbereich = arbeitsbereich;
            uriStringRibbon = menu;
        }
    }
}
