/*
 * Shows the results of the password complexity checks in a modal notice and, when the user
 * confirms, goes straight on to the password change dialog.
 */
using System;
using System.Collections.Generic;
using QuaroVio.Client.DialogFenster.Fenster.Nachricht;
using QuaroVio.Client.DialogFenster.ViewModels.Nachricht;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufAnzeigeKomplexitaetPasswort
    {
        public static void RufeAnzeigeKomplexitaetPasswortAuf(IEnumerable<Tuple<bool, string>> listePruefungenKomplexitaet)
        {
            var vmAnzeigeLizenz = new VmBenachrichtigungPasswortKomplexitaet(listePruefungenKomplexitaet);
            new FnstrBenachrichtigungPasswortKomplexitaet()
            {
                DataContext = vmAnzeigeLizenz,
            }.ShowDialog();

            // A false or unset result ends here without opening the change dialog.
            if (vmAnzeigeLizenz.dialogErgebnis.HasValue)
                if ((bool) vmAnzeigeLizenz.dialogErgebnis)
                    AufrufAenderungPasswort.RufeAenderungPasswortAuf();
        }
    }
}
