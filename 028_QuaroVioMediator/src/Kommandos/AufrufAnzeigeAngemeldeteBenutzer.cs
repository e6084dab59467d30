/*
 * Shows the logged-in users in a modal window; the call blocks until the window closes and returns
 * nothing.
 */
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufAnzeigeAngemeldeteBenutzer
    {
        public void zeigeAngemeldeteBenutzerAn()
        {
            var vmAnzeige = new VmAnzeigeAngemeldeteBenutzer();
            new FnstrAnzeigeAngemeldeteBenutzer()
            {
                DataContext = vmAnzeige,
            }.ShowDialog();
        }
    }
}
