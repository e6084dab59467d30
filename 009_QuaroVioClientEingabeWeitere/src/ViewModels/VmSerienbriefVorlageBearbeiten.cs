using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.EingabeWeitere.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Serienbriefe;
using Prism.Events;
using System;
using System.Windows;
using System.Windows.Input;

namespace QuaroVio.Client.EingabeWeitere.ViewModels
{
    /// <summary>
    /// Das ViewModel für <b>Serienbrief - Textbaustein bearbeiten</b>.
    /// </summary>
    public class VmSerienbriefVorlageBearbeiten : VmTextBearbeitenBasis<Serienbriefvorlage>
    {
        /// <summary>
        /// Der Schlüssel für die entsprechende Beschriftung des Ribbon.
        /// </summary>
        protected override string schluesselWorterbuchRibbonTab => "wbSerienbriefvorlageBearbeiten";

        /// <summary>
        /// Der Schlüssel für die entsprechende Fehlermeldung beim leeren Text.
        /// </summary>
        protected override string WoerterbucheintragKeinTextEingetragen => "wbMeldungSerienbriefLeer";

        /// <summary>
        /// Initialisierung der Klasse, erstellt die Listen und lädt die entsprechenden Inhalte.
        /// </summary>
        public VmSerienbriefVorlageBearbeiten()
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<MemofeldSerienbriefBearbeiten>>().Subscribe(ladeText);
        }
        /// <summary>
        /// Lädt den Datensatz für die anzuzeigende Vorlage.
        /// </summary>
        /// <param name="memofeld">Der <see cref="MemofeldSerienbriefBearbeiten" /> mit dem Datensatz und der Art des Aufrufs.</param>
        public void ladeText(MemofeldSerienbriefBearbeiten memofeld)
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<MemofeldSerienbriefBearbeiten>>().Unsubscribe(ladeText);
            Datensatz = memofeld.Datensatz;
            artAufruf = memofeld.ModusBearbeitung;
        }

        #region Methoden

        /// <summary>
        /// Aktion des Kommandos <b>Speichern</b>.
        /// </summary>
        protected override void datenSpeichern()
        {
            Mouse.SetCursor(Cursors.Wait);
            try
            {
                verschiebeFokus();
                if (!ValidiereDaten())
                {
                    // A failed validation returns before the finally-less cursor reset, leaving
                    // the wait cursor in place.
                    return;
                }

                // Saves first and unlocks afterwards; if saving throws, the template stays locked
                // and the screen stays open.
                Serienbriefvorlage.speichereSerienbriefvorlage(Datensatz);
                Datensatz.entsperreSerienbriefvorlage();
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
            try
            {
                MessageBoxResult abbruchFrage = MeldungFrage.frageAbbruchDateneingabe();
                if (!abbruchFrage.Equals(MessageBoxResult.Yes))
                {
                    return;
                }

                // Only a new template gives back its reserved ID; an edited template keeps its ID.
                if (artAufruf.Equals(AuflistungenEingabemasken.modusBearbeitung.neu))
                {
                    Serienbriefvorlage.setzeIDZurueck(Datensatz.sbID);
                }

                // Unlocks on cancel too, so that the template can be opened again for editing.
                Datensatz.entsperreSerienbriefvorlage();
                schliesseModul();
            }
            catch (Exception ausnahme)
            {
                BenachrichtigungFehler.meldung(ausnahme);
                Fehlermeldungen.meldungNormal(ausnahme);
            }
        }
        #endregion
    }
}
