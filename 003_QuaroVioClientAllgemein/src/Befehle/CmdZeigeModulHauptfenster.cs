/*
 * Gives a CmdZeigeModulBasis command the fixed MdlHauptfenster module with its matching workspace
 * form and ribbon, all written into inherited fields by the parameterless constructor.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulHauptfenster
        : CmdZeigeModulBasis
    {
        #region Klassenkonstanten

        private const string MODULHAUPTFENSTER = "MdlHauptfenster";
        #endregion

        public CmdZeigeModulHauptfenster()
        {
            uriStringRibbon = "MnHauptfenster";
            uriStringArbeitsbereich = "FrmHauptfenster";
            neuesModul = MODULHAUPTFENSTER;
        }
    }
}
