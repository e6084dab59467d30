/*
 * View model for editing one cost-bearer record while it is locked. It follows the same flow as
 * the recipient editor: a one-time subscription loads the record and edit mode, saving validates,
 * stores, unlocks, publishes and closes, and cancelling after confirmation hands back the ID of a
 * new record and unlocks. No option lists are loaded here.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.EingabeWeitere.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using Prism.Events;
using System;
using System.Windows.Input;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;

namespace QuaroVio.Client.EingabeWeitere.ViewModels
{
    public class VmKostentraeger : VmEingabeWeitereDatensatzsperreBasis
    {
        /// <summary>
        /// Set by ladeKostentraeger; eingabeAbbrechen checks it for modusBearbeitung.neu.
        /// </summary>
        private modusBearbeitung _modusAufruf;
        private Kostentraeger _datensatz;

        public Kostentraeger Datensatz
        {
            get { return _datensatz; }
            set
            {
                _datensatz = value;
                HinweisEigenschaftGeaendert(nameof(Datensatz));
            }
        }

        public VmKostentraeger() : base()
        {
            // Removed again inside ladeKostentraeger, so only the first published selection
            // reaches this instance.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<KostentraegerAuswahlBearbeitung>>().Subscribe(ladeKostentraeger);

            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);

            eigenesMenue = "MnKostentraeger";
            eigenerArbeitsbereich = "FrmKostentraeger";
        }

        public void ladeKostentraeger(KostentraegerAuswahlBearbeitung kostentraegerAuswahl)
        {
            Datensatz = kostentraegerAuswahl.Datensatz;
            _modusAufruf = kostentraegerAuswahl.modusAufruf;

            // Unsubscribing after the first delivery keeps later selection events from replacing
            // this instance's record.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<KostentraegerAuswahlBearbeitung>>().Unsubscribe(ladeKostentraeger);
        }

        protected override void datenSpeichern()
        {
            Mouse.SetCursor(Cursors.Wait);

            try
            {
                verschiebeFokus();

                // Returning here leaves the lock in place and the wait cursor set, because the
                // cursor reset below runs only when the try block completes or throws.
                if (!Datensatz.validierung(true))
                {
                    return;
                }

                // A throw from speichereKostentraeger skips the unlock and the publish below and
                // goes to the catch.
                Kostentraeger.speichereKostentraeger(Datensatz);
                Datensatz.entsperreKostentraeger();

                // The saved record is passed to subscribers as kostentraegerAuswahl before the
                // module closes.
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<KostentraegerAktualisierung>>().Publish(new KostentraegerAktualisierung { kostentraegerAuswahl = Datensatz });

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
            if (MeldungFrage.frageAbbruchDateneingabe().Equals(System.Windows.MessageBoxResult.Yes))
            {
                // For a record that was never saved, kostentraegerId is released through
                // setzeKostentraegerIDZurueck; existing records keep theirs.
                if (_modusAufruf.Equals(modusBearbeitung.neu))
                {
                    Kostentraeger.setzeKostentraegerIDZurueck(Datensatz.kostentraegerId);
                }

                Datensatz.entsperreKostentraeger();

                schliesseModul();
            }
        }

        public override void entferneDatensatzSperre()
        {
            // The lock on the loaded record is released before the base class runs its own
            // cleanup.
            Datensatz.entsperreKostentraeger();

            base.entferneDatensatzSperre();
        }
    }
}
