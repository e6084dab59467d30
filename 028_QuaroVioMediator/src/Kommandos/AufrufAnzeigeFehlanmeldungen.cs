/*
 * Shows the list of failed logins in a modal window when the view model has at least one entry.
 * Otherwise it shows only an information message that none were logged.
 */
#region Using

using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using System.Linq;

#endregion

namespace QuaroVio.Mediator.Kommandos
{
    /// <summary>
    /// Ruft die Übersichtliste der Fehlanmeldungen auf
    /// </summary>
    public class AufrufAnzeigeFehlanmeldungen
    {
        public void ZeigeFehlanmeldungenAn()
        {
            var vmAnzeigeFehlanmeldungen = new VmAnzeigeFehlanmeldungen();
            // With zero entries no window is created.
            if (vmAnzeigeFehlanmeldungen.ListeFehlerhafteLogins.Count() > 0) {
                var fenster = new FnstrAnzeigeFehlanmeldungen { DataContext = vmAnzeigeFehlanmeldungen };
                fenster.ShowDialog();
            }
            else 
            { 
                MeldungInformation.meldung(ladeZeichenKetten("wbAnmeldungFehlerhaftKeineProtokolliert"));
            }   
        }
    
    }
}
