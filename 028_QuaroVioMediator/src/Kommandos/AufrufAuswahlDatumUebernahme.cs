/*
 * Lets the user pick an appointment whose date is taken over, from those in the read-in period,
 * and returns it on confirm or null otherwise.
 */
using System;
using System.Collections.Generic;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufAuswahlDatumUebernahme
    {
        public static Termin rufeAuswahlDatumUebernahmeAuf(List<Verlauf> listeTermineInZeitraum, TerminListe listeAlleTermine, DateTime aktuellerTermin, Tuple<DateTime, DateTime> zeitraumEinlesen, struktStammdaten stamm)
        {
            // The caller's List<Verlauf> is copied into a VerlaufListe for the view model, so the
            // caller's list object is not handed on.
            var liste = new VerlaufListe();
            liste.AddRange(listeTermineInZeitraum);
            var vmDatumUebernahme = new VmAuswahlDatumUebernahme(liste, listeAlleTermine, aktuellerTermin, zeitraumEinlesen, stamm);
            new FnstrAuswahlDatumUebernahme()
            {
                DataContext = vmDatumUebernahme
            }.ShowDialog();

            // False and null results both fall through to the null return.
            if (vmDatumUebernahme.dialogErgebnis.HasValue)
                if ((bool)vmDatumUebernahme.dialogErgebnis)
                    return vmDatumUebernahme.ausgewaehlterTermin;

            return null;
        }
    }
}
