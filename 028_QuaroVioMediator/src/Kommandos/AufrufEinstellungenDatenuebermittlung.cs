/*
 * Opens the proxy settings dialog for data transfer modally, bound to a new view model. The dialog
 * result is not read here.
 */
#region Using

using QuaroVio.Client.DialogFenster.Fenster.Transfer;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Client.DialogFenster.ViewModels.Transfer;

#endregion

namespace QuaroVio.Mediator.Kommandos
{
    /// <summary>
    /// Ruft den Dialog für die Proxy-Einstellungen der Datenuebermittlung auf
    /// </summary>
    public class AufrufEinstellungenDatenuebermittlung
    {
        public static void RufeEinstellungenDatenuebermittlungAuf()
        {
            var vmAngabenProxyEinstellungen = new VmAngabenProxyEinstellungen();
            var fenster = new FnstrAngabenProxy {DataContext = vmAngabenProxyEinstellungen};
            fenster.ShowDialog();
        }
    }
}
