/*
 * Gives a CmdZeigeModulBasis command the fixed MdlDatenimport module plus its workspace form and
 * ribbon, which the only constructor writes into inherited fields.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulImport
        : CmdZeigeModulBasis
    {
        #region Klassenkonstanten

        private const string MODULDATENIMPORT = "MdlDatenimport";
        #endregion

        public CmdZeigeModulImport()
        {
            uriStringRibbon = "MnDatenimport";
            uriStringArbeitsbereich = "FrmDatenimport";
            neuesModul = MODULDATENIMPORT;
        }
    }
}
