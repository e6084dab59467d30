/*
 * Gives a CmdZeigeModulBasis command the fixed MdlSucheVerwaltungTermin module and its own form,
 * but reuses the MnPatientSuche ribbon that the defaults of CmdZeigeModulSuche also set.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulSucheVerwaltungTermin
        : CmdZeigeModulBasis
    {
        #region Klassenkonstanten

        private const string MODULSUCHEVERWALTUNGTERMIN = "MdlSucheVerwaltungTermin";
        #endregion

        public CmdZeigeModulSucheVerwaltungTermin()
        {
            uriStringRibbon = "MnPatientSuche";
            uriStringArbeitsbereich = "FrmSucheVerwaltungTermin";
            neuesModul = MODULSUCHEVERWALTUNGTERMIN;
        }
    }
}
