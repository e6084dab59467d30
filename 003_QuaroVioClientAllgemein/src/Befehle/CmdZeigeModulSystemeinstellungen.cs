/*
 * A module-display command whose fields, inherited from CmdZeigeModulAusgabe, are preset with the
 * system-settings ribbon, form and module names.
 */
namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulSystemeinstellungen : CmdZeigeModulAusgabe
    {
        public CmdZeigeModulSystemeinstellungen()
        {
            uriStringRibbon = "MnSystemmenue";
            uriStringArbeitsbereich = "FrmSystemeinstellungen";
            neuesModul = "MdlSystemeinstellungen";
        }

        /// <summary>
        /// Callers pass the names in the order module, form, ribbon.
        /// </summary>
        public CmdZeigeModulSystemeinstellungen(string modul, string formular, string ribbon)
        {
            uriStringRibbon = ribbon;
            uriStringArbeitsbereich = formular;
            neuesModul = modul;
        }
    }
}
