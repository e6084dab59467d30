/*
 * Lets the user reorder the letter templates in a modal dialog and returns a new sorted list on
 * confirm, or null on cancel or an unset result.
 */
using System.Collections.Generic;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using ViewModel = QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufArztbriefvorlagenSortierung
    {
        public static WordvorlageListe rufeArztbriefvorlagenSortierungAuf(WordvorlageListe lstWordvorlagen)
        {
            // The dialog works on a copy, so the order of the caller's list stays as it was
            // whatever the user does.
            var liste = new WordvorlageListe();
            liste.AddRange(lstWordvorlagen);
            var vmSortieren = new ViewModel.VmArztbriefvorlagenSortierung(liste);
            new FnstrArztbriefvorlagenSortierung()
            {
                DataContext = vmSortieren
            }.ShowDialog();

            WordvorlageListe listeSortiert = null;

            if (vmSortieren.dialogErgebnis.HasValue)
            {
                if (vmSortieren.dialogErgebnis.Value)
                {
                    // The result is a fresh list copied from the view model's collection rather
                    // than that collection itself.
                    listeSortiert = new WordvorlageListe();
                    listeSortiert.AddRange(vmSortieren.LstArztbriefvorlage);
                }
            }

            return listeSortiert;
        }
    }
}
