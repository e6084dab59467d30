/*
 * Opens the help viewer modally for the given help file path, which goes straight into the view
 * model; the call blocks until the window closes.
 */
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufAnzeigeHilfe
    {
        public void RufeAnzeigeHilfeAuf(string pfadHilfeDatei)
        {
            var vmAnzeigeHilfe = new VmAnzeigeHilfe(pfadHilfeDatei);
            new FnstrAnzeigeHilfe()
            {
                DataContext = vmAnzeigeHilfe,
            }.ShowDialog();
        }
    }
}
