/*
 * Lets the user edit a postal code for a given country in a modal dialog and returns the new code
 * on confirm, or the original code otherwise.
 */
using System.Windows;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Allgemein;
using ViewModel = QuaroVio.Client.DialogFenster.ViewModels;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufPostleitzahlAendern
    {
        public static string RufePostleitzahlAuf(string plz, LandFaul land)
        {
            var vmPlz = new ViewModel.VmPostleitzahl(plz, land);
            new FnstrPostleitzahl()
            {
                DataContext = vmPlz
            }.ShowDialog();

            if (vmPlz.dialogErgebnis.HasValue)
            {
                if (vmPlz.dialogErgebnis.Value)
                {
                    // The parameter is overwritten only on confirm, so a cancelled dialog returns
                    // the input unchanged.
                    plz = vmPlz.PostleitzahlEingabe;
                }
            }
            return plz;
        }
    }
}
