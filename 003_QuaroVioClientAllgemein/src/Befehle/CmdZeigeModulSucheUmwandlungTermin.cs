/*
 * Defines a module-display command whose constructor only assigns three inherited strings: the
 * ribbon identifier, the work-area identifier and the new module's name.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulSucheUmwandlungTermin : CmdZeigeModulBasis
    {
        /// <summary>
        /// Private, so the constructor below is its only reader, where it becomes the new module's
        /// name.
        /// </summary>
        private const string MODULSUCHEUMWANDLUNGTERMIN = "MdlSucheUmwandlungTermin";
  
        public CmdZeigeModulSucheUmwandlungTermin()
        {
            uriStringRibbon = "MnPatientSuche";
            uriStringArbeitsbereich = "FrmUmwandlungTermin";
            neuesModul = MODULSUCHEUMWANDLUNGTERMIN;
        }
    }
}
