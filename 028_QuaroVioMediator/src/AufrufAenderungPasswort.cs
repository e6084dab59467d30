/*
 * Opens the user-management view model, created with the flag true, modally in the data-grid
 * editing window; the call returns once the window closes.
 */
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;

namespace QuaroVio.Mediator
{
    public class AufrufAenderungPasswort
    {
        public static void RufeAenderungPasswortAuf()
        {
            VmBenutzerVerwaltung vm = new(true);
            FnstrDataGridBearbeiten fnstr = new()
            {
                DataContext = vm
            };
            fnstr.ShowDialog();
        }
    }
}
