/*
 * Gives a CmdZeigeModulBasis command the fixed MdlSucheZusammenspielenKostentraeger module and its
 * form, together with the MnKostentraegerUebersicht ribbon, all written into inherited fields by
 * the parameterless constructor.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulSucheZusammenspielenKostentraeger
        : CmdZeigeModulBasis
    {
        #region Klassenkonstanten

        private const string MODULSUCHEZUSAMMENSPIELENKOSTENTRAEGER = "MdlSucheZusammenspielenKostentraeger";
        #endregion

        public CmdZeigeModulSucheZusammenspielenKostentraeger()
        {
            uriStringRibbon = "MnKostentraegerUebersicht";
            uriStringArbeitsbereich = "FrmSucheZusammenspielenKostentraeger";
            neuesModul = MODULSUCHEZUSAMMENSPIELENKOSTENTRAEGER;
        }
    }
}
