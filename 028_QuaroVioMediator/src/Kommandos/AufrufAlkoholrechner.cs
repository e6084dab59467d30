/*
 * Opens the alcohol calculator modally and returns its sum only when the dialog ends confirmed;
 * cancel or an unset result gives null.
 */
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufAlkoholrechner
    {
        public static double? rufeAlkoholrechnerAuf()
        {
            double? rueckgabewert = null;

            var vm = new VmAlkoholrechner();
            new FnstrAlkoholrechner()
            {
                DataContext = vm
            }.ShowDialog();

            // Runs after ShowDialog has returned, so the handlers are removed only once the window
            // is closed, before the result is read.
            vm.entfernePropertyChangedEvents();

            if (vm.dialogErgebnis == true)
            {
                rueckgabewert = vm.summe;
            }

            return rueckgabewert;
        }
    }
}
