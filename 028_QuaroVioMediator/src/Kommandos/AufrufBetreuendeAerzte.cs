/*
 * Shows the editable grid of treating physicians in a modal window and closes the window
 * afterwards whatever the dialog result was.
 */
using QuaroVio.Client.DialogFenster.Fenster;
using ViewModel = QuaroVio.Client.DialogFenster.ViewModels;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufBetreuendeAerzte
    {
        public static void RufeFensterBetreuendeAerzteAuf()
        {
            var vmAnzeige = new ViewModel.VmBetreuendeAerzte();
            var fensterAnzeige = new FnstrDataGridBearbeiten()
            {
                DataContext = vmAnzeige,
            };

            fensterAnzeige.ShowDialog();

            // Close runs after ShowDialog has returned, on confirm and otherwise alike.
            if (vmAnzeige.dialogErgebnis == true)
            {
                fensterAnzeige.Close();
            }
            else
            {
                fensterAnzeige.Close();
            }
        }
    }
}
