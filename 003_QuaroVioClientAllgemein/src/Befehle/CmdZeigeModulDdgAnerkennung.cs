/*
 * Gives a CmdZeigeModulBasis command a fixed module, workspace form and ribbon name, which the
 * constructor writes into inherited fields; unlike the parameterized commands, callers cannot
 * change them.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulDdgAnerkennung
        : CmdZeigeModulBasis
    {
        #region Klassenkonstanten

        private const string MODULDDGANERKENNUNG = "MdlAnerkennungDdg";
        #endregion

        public CmdZeigeModulDdgAnerkennung()
        {
            uriStringRibbon = "MnAnerkennungDdg";
            uriStringArbeitsbereich = "FrmAnerkennungDdg";
            neuesModul = MODULDDGANERKENNUNG;
        }
    }
}
