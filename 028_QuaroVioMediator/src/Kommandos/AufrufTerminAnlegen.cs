/*
 * Opens the shared appointment window with one of several view models and turns its outcome into
 * the caller's return value. Each public method builds a view model and hands it to
 * zeigeFensterAn, which shows the modal window and reports success. The method then reads the
 * chosen date from the view model, plus kind, external flag or signature depending on the variant.
 * A cancelled window, or one left without a date, yields DateTime.MinValue as the date, so callers
 * test the date rather than null.
 */
using System;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenTermin;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenVerlauf;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenZeitstrahl;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels.TerminAnlegen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;

namespace QuaroVio.Mediator.Kommandos
{
    /// <summary>
    /// Öffnet das Fenster zum Anlegen eines neuen Termins (Zeitstrahl, weitere Laborwerte, weitere Nephropathiedaten)
    /// </summary>
    public class AufrufTerminAnlegen
    {
        /// <summary>
        /// Termin aus dem Zeitstrahl anlegen
        /// </summary>
        /// <returns>Datum, Art und extern; DateTime.MinValue, wenn kein Termin angelegt wurde</returns>
        public static Tuple<DateTime, artUntersuchung, terminExtern> rufeFensterTerminAnlegenAuf(DateTime? datum, artUntersuchung art,
            struktStammdaten strktStamm, TerminListe lstTermine, ArtUntersuchungNeuAnlegen artNeu, Type typ, string beschriftung)
        {
            // The first matching rule picks the view model: art verwandte wins over everything,
            // then a non-empty beschriftung, then a non-null typ, otherwise the plain course
            // variant. For example, art verwandte with typ set still gets
            // VmTerminAnlegenVerwandte.
            VmTerminAnlegenBasis vm;
            if (art == artUntersuchung.verwandte)
            {
                vm = new VmTerminAnlegenVerwandte(datum, art, strktStamm, lstTermine, artNeu);
            }
            else if (!string.IsNullOrEmpty(beschriftung))
            {
                // Only beschriftung decided this branch, so typ may still be null here.
                vm = new VmTerminAnlegenEigeneMaske(datum, art, strktStamm, lstTermine, artNeu, typ, beschriftung);
            }
            else if (typ != null)
            {
                vm = new VmTerminAnlegenUntermasken(datum, art, strktStamm, lstTermine, artNeu, typ);
            }
            else
            {
                vm = new VmTerminAnlegenVerlauf(datum, art, strktStamm, lstTermine, artNeu);
            }

            // The .Value reads below are reached only after zeigeFensterAn has confirmed that
            // datumTerminAnlegen holds a value.
            if (zeigeFensterAn(vm))
            {
                return new Tuple<DateTime, artUntersuchung, terminExtern>(vm.datumTerminAnlegen.Value, vm.artUntersuchung, vm.artExtern);
            }
            // On cancel the caller's own art comes back unchanged together with nichtextern, so
            // only the date tells success from failure.
            return new Tuple<DateTime, artUntersuchung, terminExtern>(DateTime.MinValue, art, terminExtern.nichtextern);
        }

        /// <summary>
        /// Termin für weitere Laborwerte anlegen
        /// </summary>
        /// <returns>Datum des neuen Termins, DateTime.MinValue, wenn kein Termin angelegt wurde</returns>
        public static DateTime rufeFensterTerminAnlegenLaborwerteAuf(DateTime? datum, artUntersuchung art, struktStammdaten strktStamm,
            DateTime? aufnahmedatum, DateTime? entlassdatum, BasisUntersuchungsdatenPatientListe lstLaborwerte, TerminListe lstTermine)
        {
            // The admission and discharge dates and the existing lab values go into the view
            // model, but only the chosen date is read back.
            var vm = new VmTerminAnlegenLaborwerteWeitere(datum, art, strktStamm, aufnahmedatum, entlassdatum, lstLaborwerte, lstTermine);
            if (zeigeFensterAn(vm))
            {
                return vm.datumTerminAnlegen.Value;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Termin für weitere Nephropathiedaten anlegen
        /// </summary>
        /// <returns>Datum, extern und Signatur; DateTime.MinValue, wenn kein Termin angelegt wurde</returns>
        public static Tuple<DateTime, terminExtern, Signatur> rufeFensterTerminAnlegenNephropathieAuf(DateTime? datum, artUntersuchung art, struktStammdaten strktStamm,
            DateTime? aufnahmedatum, DateTime? entlassdatum, BasisUntersuchungsdatenPatientListe lstNephropathie, TerminListe lstTermine)
        {
            var vm = new VmTerminAnlegenNephropathieWeitere(datum, art, strktStamm, aufnahmedatum, entlassdatum, lstNephropathie, lstTermine);
            if (zeigeFensterAn(vm))
            {
                return new Tuple<DateTime, terminExtern, Signatur>(vm.datumTerminAnlegen.Value, vm.artExtern, vm.signatur);
            }
            // On cancel the signature is null, so callers must check the date before using it.
            return new Tuple<DateTime, terminExtern, Signatur>(DateTime.MinValue, terminExtern.nichtextern, null);
        }

        private static bool zeigeFensterAn(VmTerminAnlegenBasis vm)
        {
            var fnstr = new FnstrTerminAnlegen() { DataContext = vm };
            fnstr.ShowDialog();
            // Success needs both a confirmed dialog and a date. A confirmed dialog with no date
            // still counts as failure, which keeps the .Value reads in the callers from throwing.
            return vm.dialogErgebnis == true && vm.datumTerminAnlegen.HasValue;
        }
    }
}
