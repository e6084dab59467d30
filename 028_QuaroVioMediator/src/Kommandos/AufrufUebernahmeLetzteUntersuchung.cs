/*
 * Opens modal dialogs that let the user take over data from an earlier appointment: the whole
 * appointment, its pump, its basal rate, or a date for structure quality. The pump and basal-rate
 * variants share one private helper. It shows two extra controls, an average take-over button and
 * an insulin dilution factor, and returns the chosen appointment, the confirmation, the average
 * flag and the factor. Callers get null data when the dialog was cancelled or the average was
 * chosen, and must check the returned flag to tell these apart.
 */
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System;
using System.Collections.Generic;
using System.Windows;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufUebernahmeLetzteUntersuchung
    {
        public static Termin? RufeFensterUebernahmeUntersuchungAuf(TerminListe lstTermine)
        {
            Termin? termin = null;

            var vmFenster = new VmUebernahmeWerteFrueher(lstTermine, "wbUebernahmeFruehereUntersuchung");
            if (rufeFensterUebernahmeAuf(vmFenster))
            {
                // Both the window's DialogResult and the view model's own dialogErgebnis must be
                // true before the selected appointment is returned; otherwise the result is null.
                if (vmFenster.dialogErgebnis == true)
                {
                    termin = vmFenster.terminUebernahme;
                }
            }

            return termin;
        }

        public static (Pumpe?,bool,int) RufeFensterUebernahmePumpeAuf(TerminListe lstTermine)
        {
            Pumpe? pumpe = null;
            var (termin, istDialogErgebnis, istDurchschnitt, faktorVerduennung) = RufeFensterUebernahmeImportPumpeBasalrateAuf(lstTermine, "wbUebernahmePumpendaten");
            if (istDialogErgebnis && !istDurchschnitt)
            { 
                // Pump data is only read from a confirmed dialog without the average choice. The
                // insulin therapy is cast to Pumpe, so it must be one here.
                pumpe = (Pumpe)termin!.insulinTherapie!;
            }

            // When the average was chosen, pumpe stays null while istDurchschnitt is true. After a
            // cancel, both are empty and the factor is 1.
            return (pumpe,istDurchschnitt,faktorVerduennung);
        }

        public static (Basalrate?, bool,int) RufeFensterUebernahmeBasalrateAuf(TerminListe lstTermine)
        {
            Basalrate? basalrate = null;
            var (termin, istDialogErgebnis, istDurchschnitt, faktorVerduennung) = RufeFensterUebernahmeImportPumpeBasalrateAuf(lstTermine, "wbUebernahmeBasalrate");
            if (istDialogErgebnis && !istDurchschnitt)
            {
                basalrate = termin!.basalrate;
            }

            return (basalrate, istDurchschnitt, faktorVerduennung);
        }

        private static (Termin?,bool,bool,int) RufeFensterUebernahmeImportPumpeBasalrateAuf(TerminListe lstTermine, string beschrifungFenster)
        { 
            var istDurchschnitt = false;
            Termin? terminDurchschnitt = null;
            var vmFenster = new VmUebernahmeWerteFrueher(lstTermine, beschrifungFenster)
            {
                SollButtonUebernahmeDurchschnittAngezeigtWerden = true,
                SollFaktorVerduennungInsulinAngezeigtWerden = true
            };
            var istDialogergebnis = rufeFensterUebernahmeAuf(vmFenster);

            // A factor of 1 is returned when the dialog is cancelled, so multiplying by it leaves
            // values unchanged.
            var faktorVerduennungInsulin = 1;

            if (istDialogergebnis)
            {
                istDurchschnitt = vmFenster.WurdeButtonUebernahmeDurchschnittGeklickt;
                if (!istDurchschnitt)
                {
                    // The selected appointment is only taken when the average button was not
                    // clicked; otherwise the first tuple element stays null.
                    terminDurchschnitt = vmFenster.terminUebernahme;
                }

                faktorVerduennungInsulin = vmFenster.FaktorVerduennungInsulin;
            }

            return (terminDurchschnitt, istDialogergebnis, istDurchschnitt, faktorVerduennungInsulin);
        }

        public static DateTime RufeFensterUebernahmeStrukturqualitaetAuf(List<DateTime> listeEintraege)
        {
            // DateTime.MinValue is returned when the dialog ends without a true DialogResult, so
            // callers can compare against it to detect a cancel.
            var dateTime = DateTime.MinValue;

            var vm = new VmUebernahmeWerteFrueherStrukturqualitaet(listeEintraege);
            var fnstr = new FnstrUebernahmeWerteFrueherStrukturqualitaet() { DataContext = vm };
            fnstr.ShowDialog();
            if (fnstr.DialogResult.HasValue)
                if (fnstr.DialogResult.Value)
                {
                    dateTime = vm.terminUebernahme;
                }

            return dateTime;
        }

        private static bool rufeFensterUebernahmeAuf(VmUebernahmeWerteFrueher vmUebernahmeWerteFrueher)
        {
            var fnstr = new FnstrUebernahmeWerteFrueher() { DataContext = vmUebernahmeWerteFrueher };
            fnstr.ShowDialog();

            // A null DialogResult, as when the window is closed without setting it, counts as not
            // confirmed.
            if (fnstr.DialogResult.HasValue) return fnstr.DialogResult.Value;

            return false;
        }
    }
}
