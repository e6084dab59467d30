/*
 * Configures a CmdZeigeModulBasis command entirely from caller-supplied module, workspace form and
 * ribbon names, which the only constructor stores as given in inherited fields.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Befehle
{
    public class CmdZeigeModulEingabeWeitere
        :CmdZeigeModulBasis
    {
        public CmdZeigeModulEingabeWeitere(string modul, string arbeitsbereich, string ribbon)
        {
            neuesModul = modul;
            uriStringArbeitsbereich = arbeitsbereich;
            uriStringRibbon = ribbon;
        }
    }
}
