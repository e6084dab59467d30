/*
 * Checks the watchdog rules for a patient record and shows the watchdog dialog modally only when
 * at least one entry comes back. A null record, a WatchdogAusnahme from the rule check, or an
 * empty result ends the call silently without a window.
 */
using QuaroVio.Allgemein.BasisKlassen.Ausnahmen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.FnstrUserControls;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System.Linq;
using System.Windows;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufWatchdog
    {
        public static void rufeFensterWatchdogAuf(Stamm stamm)
        {
            if (stamm is null) return;

            WatchdogDefinitionVFPListe lstWatchdogDefinitionVFP;

            try
            {
                // Rules are evaluated by patient number alone; the whole stamm is passed on to the
                // view model afterwards.
                lstWatchdogDefinitionVFP = WatchdogDefinitionVFP.pruefeRegeln(stamm.patnummer);
            }
            catch(WatchdogAusnahme)
            {
                return;
            }

            var istFensterAnzuzeigen = lstWatchdogDefinitionVFP.Count() > 0;

            if (!istFensterAnzuzeigen) return;

            var vmFenster = new VmWatchdog(lstWatchdogDefinitionVFP, stamm);
            var fnstr = new FnstrWatchdog() { DataContext = vmFenster };
            fnstr.ShowDialog();
            fnstr.Close();
        }
    }
}
