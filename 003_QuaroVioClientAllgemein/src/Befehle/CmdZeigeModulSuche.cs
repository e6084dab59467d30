/*
 * Configures a CmdZeigeModulBasis command whose constructors all chain into the three-argument
 * one, which alone writes module, form and ribbon into inherited fields.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulSuche
        : CmdZeigeModulBasis
    {
        #region Klassenkonstanten

        private const string MODULSUCHE = "MdlSuchePatient";
        #endregion

        public CmdZeigeModulSuche() : this(MODULSUCHE, "FrmPatientSuche", "MnPatientSuche"){}

        /// <summary>
        /// The two-argument form fixes the ribbon at MnPatientSuche, so only the module and the
        /// form can vary.
        /// </summary>
        public CmdZeigeModulSuche(string modul, string formular)
            :this(modul, formular, "MnPatientSuche") { }

        public CmdZeigeModulSuche(string modul, string formular, string ribbon)
        {
            neuesModul = modul;
            uriStringArbeitsbereich = formular;
            uriStringRibbon = ribbon;
        }
    }
}
