/*
 * Gives a CmdZeigeModulBasis command the MdlZuordnungPatient module, held in a constant named
 * MODULSUCHE, with the same form and ribbon as the defaults of CmdZeigeModulSuche, so only the
 * module tells the two apart.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulZuordnungPatient
        : CmdZeigeModulBasis
    {
        #region Klassenkonstanten

        private const string MODULSUCHE = "MdlZuordnungPatient";
        #endregion

        public CmdZeigeModulZuordnungPatient()
        {
            uriStringRibbon = "MnPatientSuche";
            uriStringArbeitsbereich = "FrmPatientSuche";
            neuesModul = MODULSUCHE;
        }
    }
}
