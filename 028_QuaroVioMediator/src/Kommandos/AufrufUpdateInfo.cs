/*
 * Shows the update information window modally with a new view model and blocks until it closes;
 * nothing is returned.
 */
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using System.Windows;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufUpdateInfo
    {
        public static void rufeUpdateInfoAuf()
        {
            var vmFenster = new VmUpdate();
            var fnstr_Update = new FnstrUpdate() { DataContext = vmFenster };
            fnstr_Update.ShowDialog();
        }
    }
}
