/*
 * Shows the patient-count view model modally in the data-grid editing window, then closes the
 * window whichever result the dialog reports.
 */
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;

namespace QuaroVio.Mediator
{
    public class AufrufPatientenzahlen
    {
        public static void rufePatientenzahlenAuf()
        {
            FnstrDataGridBearbeiten fnstr = new FnstrDataGridBearbeiten();
            VmPatientenzahlen vm = new VmPatientenzahlen();

            fnstr.DataContext = vm;
            // ShowDialog blocks until the window is closed, so dialogErgebnis is read only after
            // the user is done.
            fnstr.ShowDialog();

            if (vm.dialogErgebnis == true)
            {
                fnstr.Close();
            }
            else
            {
                fnstr.Close();
            }
        }

    }
}
