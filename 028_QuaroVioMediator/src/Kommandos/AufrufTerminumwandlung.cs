/*
 * Shows a modal dialog for changing an appointment's examination kind and returns the kind picked
 * there. If the dialog is not confirmed, the appointment's current kind is returned.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Windows;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufTerminumwandlung
    {
        public static AuflistungenVerlauf.artUntersuchung rufeTerminumwandlungAuf(Termin termin)
        {
            var artAuszugebeneUntersuchung = termin.art;
            var vm = new VmTerminumwandlung(termin.art, termin.untersuchungsDatum);
            var fnstr = new FnstrTerminumwandlung() { DataContext = vm };
            fnstr.ShowDialog();
            // dialogErgebnis is compared with true, so a null or false result keeps the original
            // kind.
            if (vm.dialogErgebnis == true)
            {
                artAuszugebeneUntersuchung = vm.ArtNeu;
            }
            return artAuszugebeneUntersuchung;
        }
    }
}
