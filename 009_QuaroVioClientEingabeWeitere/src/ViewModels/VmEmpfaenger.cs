/*
 * View model for editing one recipient record while it is locked. The constructor loads the
 * salutation, title and country lists and subscribes to the selection event. ladeEmpfaenger takes
 * the record and edit mode from the first selection it receives and then unsubscribes, so it must
 * run before saving, cancelling or unlocking, all of which read Datensatz. Saving validates,
 * stores, unlocks, publishes the saved record and closes the module. Cancelling asks first, hands
 * back the reserved ID for a new record, then unlocks.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.EingabeWeitere.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Empfaenger;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using Prism.Events;
using System;
using System.Windows.Input;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;

namespace QuaroVio.Client.EingabeWeitere.ViewModels
{
    public class VmEmpfaenger : VmEingabeWeitereDatensatzsperreBasis
    {
        /// <summary>
        /// Set by ladeEmpfaenger; eingabeAbbrechen uses it to decide whether the reserved arztID is
        /// handed back.
        /// </summary>
        private modusBearbeitung _modusAufruf;
        private readonly AnredeListe _lstAnrede;
        private readonly TitelListe _titel;
        /// <summary>
        /// Unlike the other two lists this one can change, because ladeEmpfaenger may add the
        /// loaded record's country to it.
        /// </summary>
        private LandListe _lstLaender;
        private EmpfaengerArzt _datensatz;

        public AnredeListe lstAnrede
        {
            get { return _lstAnrede; }
        }
        public TitelListe titel
        {
            get
            {
                return _titel;
            }
        }

        public LandListe lstLaender
        {
            get { return _lstLaender; }
            set { _lstLaender = value; }
        }

        public EmpfaengerArzt Datensatz
        {
            get { return _datensatz; }
            set
            {
                _datensatz = value;
                HinweisEigenschaftGeaendert(nameof(Datensatz));
            }
        }

        public VmEmpfaenger() : base()
        {
            _lstAnrede = Anrede.ladeListe();
            _titel = Titel.ladeListe();
            _lstLaender = Land.ladeLaenderAnschrift();

            // The handler unsubscribes after its first delivery, so each instance takes exactly
            // one record.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAuswahlBearbeitung>>().Subscribe(ladeEmpfaenger);

            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);

            eigenesMenue = "MnEmpfaenger";
            eigenerArbeitsbereich = "FrmArztbriefempfaenger";
        }

        public void ladeEmpfaenger(EmpfaengerAuswahlBearbeitung empfaengerAuswahl)
        {
            Datensatz = empfaengerAuswahl.Datensatz;
            _modusAufruf = empfaengerAuswahl.modusAufruf;

            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAuswahlBearbeitung>>().Unsubscribe(ladeEmpfaenger);

            // This must follow the assignment above, because it reads the stored country value of
            // the record just loaded.
            lstLaender.FuegeFehlendesLandHinzu(Datensatz.landFaul.holeSpeicherwert());
        }

        protected override void datenSpeichern()
        {
            Mouse.SetCursor(Cursors.Wait);

            try
            {
                verschiebeFokus();

                // On failed validation the method returns early; the cursor reset after the try
                // block is then skipped, and the record stays locked and editable.
                if (!Datensatz.validierung(true))
                {
                    return;
                }

                // Steps run in a fixed order: store, unlock, tell subscribers, close. If storing
                // throws, the catch below runs, so the record is not unlocked and no update is
                // published.
                EmpfaengerArzt.speichereEmpfaenger(Datensatz);
                Datensatz.entsperreEmpfaenger();

                // Subscribers receive the saved record itself as empfaengerAuswahl.
                PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EmpfaengerAktualisierung>>().Publish(new EmpfaengerAktualisierung { empfaengerAuswahl = Datensatz });

                schliesseModul();
            }
            catch (Exception ex)
            {
                // The error is reported twice: once through BenachrichtigungFehler and once
                // through Fehlermeldungen. The module stays open, and the cursor is reset below.
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

            Mouse.SetCursor(Cursors.Arrow);
        }

        protected override void eingabeAbbrechen()
        {
            if (MeldungFrage.frageAbbruchDateneingabe().Equals(System.Windows.MessageBoxResult.Yes))
            {
                // Only a record created in this session gives its reserved arztID back. An edited
                // record keeps its ID.
                if (_modusAufruf.Equals(modusBearbeitung.neu))
                {
                    EmpfaengerArzt.setzeArztIDZurueck(Datensatz.arztID);
                }

                Datensatz.entsperreEmpfaenger();

                schliesseModul();
            }
        }

        public override void entferneDatensatzSperre()
        {
            // Datensatz must already be loaded; if it is null this line throws before the base
            // cleanup runs.
            Datensatz.entsperreEmpfaenger();

            base.entferneDatensatzSperre();
        }
    }
}
