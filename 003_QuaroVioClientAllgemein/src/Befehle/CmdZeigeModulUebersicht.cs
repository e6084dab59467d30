/*
 * Configures a CmdZeigeModulBasis command from caller-supplied module, form and ribbon names,
 * which the constructor stores as given in inherited fields.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulUebersicht
        : CmdZeigeModulBasis
    {
        public CmdZeigeModulUebersicht(string modul, string formular, string ribbon)
        {
            uriStringRibbon = ribbon;
            uriStringArbeitsbereich = formular;
            neuesModul = modul;
        }
    }
}
