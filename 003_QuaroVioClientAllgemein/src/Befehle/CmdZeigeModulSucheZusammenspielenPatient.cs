/*
 * Gives a CmdZeigeModulBasis command the fixed MdlSucheZusammenspielenPatient module and its own
 * form, and reuses the MnPatientSuche ribbon that several other commands here also set.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulSucheZusammenspielenPatient
        :CmdZeigeModulBasis
    {
        #region Klassenkonstanten

        private const string MODULSUCHEZUSAMMENSPIELENPATIENT = "MdlSucheZusammenspielenPatient";
        #endregion

        public CmdZeigeModulSucheZusammenspielenPatient()
        {
            uriStringRibbon = "MnPatientSuche";
            uriStringArbeitsbereich = "FrmSucheZusammenspielenPatient";
            neuesModul = MODULSUCHEZUSAMMENSPIELENPATIENT;
        }
    }
}
