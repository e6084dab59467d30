/*
 * Gives a CmdZeigeModulBasis command the MdlPatient module, paired through inherited fields with
 * the Datenblatt form and ribbon rather than with names built from the module.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulPatient
        : CmdZeigeModulBasis
    {
        #region Klassenkonstanten

        private const string NEUESMODUL = "MdlPatient";
        #endregion

        public CmdZeigeModulPatient()
        {
            uriStringRibbon = "MnDatenblatt";
            uriStringArbeitsbereich = "FrmDatenblatt";
            neuesModul = NEUESMODUL;
        }
    }
}
