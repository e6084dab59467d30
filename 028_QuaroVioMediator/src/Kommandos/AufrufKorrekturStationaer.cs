/*
 * Asks for a corrected discharge date for an inpatient stay in a modal date dialog that gets the
 * admission and end dates, and reports whether the correction was saved or cancelled.
 */
using System;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufKorrekturStationaer
    {
        /// <summary>
        /// Returns the chosen discharge date with "entlassung" on confirm, the admission date with
        /// "abbrechen" on cancel, and null when the dialog result stays unset.
        /// </summary>
        public static Tuple<DateTime, AuflistungenEingabemasken.speichernAbbruch> RufeKorrekturStationaerAuf(
            DateTime aufnahmedatum, string bezName, DateTime endDatum)
        {
            // Starts out equal to the admission date, so the dialog opens on that date.
            DateTime entlassdatum = aufnahmedatum;

            // The same language string serves for both title texts; the message inserts the name
            // and the formatted admission date.
            var vmEingabeDatum = new Client.DialogFenster.ViewModels.ErfassungWert.VmEingabeDatum(
                SprachDateien.ladeZeichenKetten("wbEntlassdatum"),
                SprachDateien.ladeZeichenKetten("wbEntlassdatum"),
                Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                    "wbMeldungEntlassdatumKorrektur", bezName, Umrechner.dateTimeToString(aufnahmedatum)),
                entlassdatum,
                aufnahmedatum,
                endDatum);
            new Client.DialogFenster.Fenster.ErfassungWert.FnstrEingabeDatum
            {
                DataContext = vmEingabeDatum
            }.ShowDialog();

            // On confirm the nullable input is turned into a DateTime through
            // Umrechner.datetimeNullableToDatetime.
            if (vmEingabeDatum.dialogErgebnis == true)
            {
                return new Tuple<DateTime, AuflistungenEingabemasken.speichernAbbruch>(
                    Umrechner.datetimeNullableToDatetime(vmEingabeDatum.DatumEingabe), AuflistungenEingabemasken.speichernAbbruch.entlassung);
            }
            else if (vmEingabeDatum.dialogErgebnis == false)
            {
                // On cancel the admission date passes back unchanged, so the caller gets no new
                // discharge date.
                return new Tuple<DateTime, AuflistungenEingabemasken.speichernAbbruch>(
                    aufnahmedatum, AuflistungenEingabemasken.speichernAbbruch.abbrechen);
            }

            // Reached when the window closes with neither true nor false, so callers must handle
            // null.
            return null;
        }
    }
}
