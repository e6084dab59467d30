/*
 * Shows a log text in a modal window, with the kind of log passed to the view model; the call
 * blocks until the window closes and returns nothing.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;

namespace QuaroVio.Mediator.Kommandos
{
    public static class AufrufProtokollEinsicht
    {
        public static void RufeProtokollEinsichtAuf(string protokolltext, AuflistungenProtokoll.artProtokoll artProtokoll)
        {
            var vmPlz = new VmProtokollEinsicht(protokolltext, artProtokoll);
            new FnstrProtokollEinsicht()
            {
                DataContext = vmPlz
            }.ShowDialog();
        }
    }
}
