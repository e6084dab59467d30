/*
 * Edits one structural quality survey record. A single EingabeSonstigesDatumAuswahl message
 * supplies the record and the call mode, and the subscription is dropped after the first message.
 * Two selection lists are loaded once in the constructor for binding. The take-over command lists
 * the record's other existing dates, newest first, and lets the user pick one. The values of the
 * record for that date are then copied into the current record. Saving passes the record and the
 * stored mode to Strukturqualitaet.speichereStrukturqualitaet and closes the module.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.EingabeWeitere.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Strukturqualitaet;
using QuaroVio.Daten.Datenstrukturen.SonstigeDaten.Strukturqualitaet;
using QuaroVio.Mediator.Kommandos;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace QuaroVio.Client.EingabeWeitere.ViewModels
{
    /// <summary>
    /// Das ViewModel für <b>Strukturqualitätsvereinbarungserhebung</b>.
    /// </summary>
    public class VmStrukturqualitaet : VmEingabeWeitereBasis
    {
        /// <summary>
        /// Set from the incoming message, and used again only when saving.
        /// </summary>
        private AuflistungenEingabemasken.modusBearbeitung _modusAufruf;
        private readonly JaNeinListe _listeNeinJa;
        private readonly RechtsgrundlageAmbulanteVersorgungListe _listeRechtsgrundlageAmbulanteVersorgung;

        private Strukturqualitaet _datensatz;

        #region Eigenschaften

        /// <summary>
        /// Eine Auswahlliste der Ja-Nein Antworten.
        /// </summary>
        public JaNeinListe listeNeinJa => _listeNeinJa;

        /// <summary>
        /// Eine Auswahlliste der Rechtsgrundlagen für ermächtigte oder an ermächtigte ärztliche Einrichtungen überwiesene Versicherte.
        /// </summary>
        public RechtsgrundlageAmbulanteVersorgungListe listeRechtsgrundlageAmbulanteVersorgung => _listeRechtsgrundlageAmbulanteVersorgung;

        /// <summary>
        /// Der Datensatz.
        /// </summary>
        public Strukturqualitaet Datensatz
        {
            get { return _datensatz; }
            set
            {
                _datensatz = value;
                // Replacing the whole record notifies bindings under the name "Datensatz".
                HinweisEigenschaftGeaendert("Datensatz");
            }
        }

        #endregion

        #region Kommandos

        private RelayCommand _kommandoUebernahme;

        /// <summary>
        /// Das Kommando <b>Einträge Übernehmen</b>.
        /// </summary>
        public RelayCommand KommandoUebernahme
        {
            get
            {
                // The command is created on first access and then reused.
                if (_kommandoUebernahme == null)
                {
                    _kommandoUebernahme = new RelayCommand(uebernehmeFruehereWerte);
                }
                return _kommandoUebernahme;
            }
        }
        #endregion

        /// <summary>
        /// Initialisierung der Klasse, erstellt die Listen und lädt die entsprechenden Inhalte.
        /// </summary>
        public VmStrukturqualitaet()
        {
            // The comparison passes y before x, so the Yes/No entries are ordered by descending
            // reihenfolge. Entries with reihenfolge 1 and 2 come in the order 2, then 1.
            _listeNeinJa = JaNein.ladeListe((x, y) => y.reihenfolge.CompareTo(x.reihenfolge));
            _listeRechtsgrundlageAmbulanteVersorgung = RechtsgrundlageAmbulanteVersorgung.ladeListe();

            // Until this message arrives, Datensatz is null.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EingabeSonstigesDatumAuswahl>>().Subscribe(ladeStrukturqualitaet);

            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EreignisAnhaeufungViewModel>>().Subscribe(merkeVorherigesViewModel);
            eigenesMenue = "MnStrukturqualitaet";
            eigenerArbeitsbereich = "FrmStrukturqualitaet";
        }

        private void uebernehmeFruehereWerte()
        {
            // The record's own date is excluded and the rest are sorted newest first. For dates A
            // < B < C with datumOriginal B, the list is [C, A].
            List<DateTime> listeMoeglicheTermine = Datensatz.listeBestehendeTermine.Where(x => x != Datensatz.datumOriginal).OrderByDescending(x => x).ToList();
            // With no other date there is nothing to take over, so no window opens.
            if (listeMoeglicheTermine.Count == 0)
            {
                return;
            }


            DateTime datumGewaehlt = AufrufUebernahmeLetzteUntersuchung.RufeFensterUebernahmeStrukturqualitaetAuf(listeMoeglicheTermine);
            // DateTime.MinValue from the window means no date was chosen, and the record stays
            // unchanged.
            if (datumGewaehlt == DateTime.MinValue)
            {
                return;
            }

            // The earlier record is loaded by the chosen date, and its values are merged into the
            // open record.
            Strukturqualitaet vergleichsdatensatz = Strukturqualitaet.ladeStrukturqualitaet(datumGewaehlt);
            Datensatz.UebernehmeWerteFruehererDatensatz(vergleichsdatensatz);
        }

        #region Methoden

        private void ladeStrukturqualitaet(EingabeSonstigesDatumAuswahl strukturqualitaetAuswahl)
        {
            // The record arrives in the message's Datensatz member and is cast to
            // Strukturqualitaet.
            Datensatz = (Strukturqualitaet)strukturqualitaetAuswahl.Datensatz;
            _modusAufruf = strukturqualitaetAuswahl.modus;

            // The unsubscribe comes after the fields are filled, so only this first message is
            // handled by the instance.
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<EingabeSonstigesDatumAuswahl>>().Unsubscribe(ladeStrukturqualitaet);
        }

        /// <summary>
        /// Aktion des Kommandos <b>Speichern</b>.
        /// </summary>
        protected override void datenSpeichern()
        {
            Mouse.SetCursor(Cursors.Wait);
            try
            {
                verschiebeFokus();
                // The mode from the incoming message is passed along with the record. If saving
                // throws, the module stays open and the error is reported twice.
                Strukturqualitaet.speichereStrukturqualitaet(Datensatz, _modusAufruf);
                schliesseModul();
            }
            catch (Exception ausnahme)
            {
                BenachrichtigungFehler.meldung(ausnahme);
                Fehlermeldungen.meldungNormal(ausnahme);
            }
            Mouse.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// Aktion des Kommandos <b>Eingabe abbrechen</b>.
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            // The module closes only when the user answers Yes, and nothing is saved on this path.
            MessageBoxResult abbruchFrage = MeldungFrage.frageAbbruchDateneingabe();
            if (abbruchFrage.Equals(MessageBoxResult.Yes))
            {
                schliesseModul();
            }
        }
        #endregion
    }
}
