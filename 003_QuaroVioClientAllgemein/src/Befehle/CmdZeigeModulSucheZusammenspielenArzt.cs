/*
 * Gives a CmdZeigeModulBasis command the fixed MdlSucheZusammenspielenArzt module and its form,
 * paired with the MnEmpfaengerUebersicht ribbon; the constructor writes all three into inherited
 * fields.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulSucheZusammenspielenArzt
        :CmdZeigeModulBasis
    {
        #region Klassenkonstanten

        private const string MODULSUCHEZUSAMMENSPIELENARZT = "MdlSucheZusammenspielenArzt";
        #endregion

        public CmdZeigeModulSucheZusammenspielenArzt()
        {
            uriStringRibbon = "MnEmpfaengerUebersicht";
            uriStringArbeitsbereich = "FrmSucheZusammenspielenArzt";
            neuesModul = MODULSUCHEZUSAMMENSPIELENARZT;
        }
    }
}
