/*
 * View model for editing one text-block record on top of the generic text-editing base class.
 * ladeText takes the record and edit mode from the first TextbausteinBearbeiten event, then builds
 * a category line for display in info. Saving validates through the base class, stores, unlocks
 * and closes, and publishes no update event. Cancelling asks first, hands back the reserved tbID
 * for a new record, and unlocks.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.EingabeWeitere.BasisKlassen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using Prism.Events;
using System;
using System.Windows.Input;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using static QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption;

namespace QuaroVio.Client.EingabeWeitere.ViewModels
{
    public class VmTextbaustein : VmTextBearbeitenBasis<Textbaustein>
    {
        protected override string schluesselWorterbuchRibbonTab => "wbTextbausteinBearbeiten";

        protected override string WoerterbucheintragKeinTextEingetragen => "wbMeldungTextbausteinLeer";

        public VmTextbaustein() : base()
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<TextbausteinBearbeiten>>().Subscribe(ladeText);
        }

        public void ladeText(TextbausteinBearbeiten memofeld)
        {
            // Unsubscribing first means later TextbausteinBearbeiten events do not replace the
            // loaded record.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<TextbausteinBearbeiten>>().Unsubscribe(ladeText);

            Datensatz = memofeld.Datensatz;

            artAufruf = memofeld.ModusBearbeitung;

            // Combines the dictionary text for "wbKategorie", a colon and the long option text of
            // the record's category.
            info = SprachDateien.ladeZeichenKetten("wbKategorie") + ": " + holeAuswahlOptionLang(QuaroVio.Daten.Datenstrukturen.SystemDateien.TextbausteineKategorie.holeOption(memofeld.Datensatz.kategorie.kategorieAuflistung));
        }


        protected override void datenSpeichern()
        {
            Mouse.SetCursor(Cursors.Wait);

            try
            {
                verschiebeFokus();

                // Validation is done by the base class's ValidiereDaten. On false the module stays
                // open, the record stays locked, and the cursor is not reset.
                if (!ValidiereDaten())
                {
                    return;
                }

                // Unlike the recipient and cost-bearer editors, no update event follows a save.
                Textbaustein.speichereTextbaustein(Datensatz);
                Datensatz.entsperreTextbaustein();

                schliesseModul();
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

            Mouse.SetCursor(Cursors.Arrow);
        }

        protected override void eingabeAbbrechen()
        {
            // The prompt, the ID reset and the unlock all sit inside the try, so a failure in any
            // of them is reported rather than passed to the caller.
            try
            {
                if (QuaroVio.Allgemein.Funktionen.Meldungen.MeldungFrage.frageAbbruchDateneingabe().Equals(System.Windows.MessageBoxResult.Yes))
                {
                    if (artAufruf.Equals(modusBearbeitung.neu))
                    {
                        // Only a new record hands its reserved tbID back.
                        Textbaustein.setzeTextbausteinIDZurueck(Datensatz.tbID);
                    }

                    Datensatz.entsperreTextbaustein();

                    schliesseModul();
                }
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }
        }
    }
}
