/*
 * Opens the window of printed letters, but first asks its view model whether any patients with
 * letters exist; if none do, an information message is shown instead and no window opens.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufGedruckteBriefe
    {
        public static void rufeGedruckteBriefeAuf (Patient patient)
        {
            VmGedruckteBriefe viewModel = new VmGedruckteBriefe ();
            if (!viewModel.wurdenPatientenMitBriefenGefunden ())
            {
                MeldungInformation.meldung (SprachDateien.ladeZeichenKetten ("wbMeldungBriefeGedrucktKeine"), SprachDateien.ladeZeichenKetten ("wbBriefeGedrucktKeine"));
                return;
            }

            // The window's result is not read.
            FnstrGedruckteBriefe fenster = new FnstrGedruckteBriefe() { DataContext = viewModel };
            fenster.ShowDialog ();
            return;
        }
    }
}
