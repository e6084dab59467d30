/*
 * Keeps one VerschluesselungDatenbank job per Signatur and relays each job's per-file progress to
 * subscribers of VerarbeiteDatei. signaturHinzufuegen starts a job for an unknown signature, or
 * aborts and replaces a known job whose direction differs; a known job with the same direction is
 * left as it is. When a job finishes without being aborted, its entry is removed, so
 * pruefeObVerschluesselungLaueft can block until that happens. Both waiting loops poll every 50
 * ms.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Verschluesselung;
using QuaroVio.Konstanten;
using System.Collections.Generic;
using System.Threading;

namespace QuaroVio.DatenDienst.DienstFunktionen.Benutzeranmeldung
{
    public class ListeVerschluesselung
    {
        #region Variablen

        public delegate void DateiVerarbeitungEventHandler(object sender, DateiVerarbeitetEventArgs e);

        public event DateiVerarbeitungEventHandler VerarbeiteDatei;
        /// <summary>
        /// Keyed by Signatur, so a signature has at most one job at a time. An aborted job keeps
        /// its entry until it is replaced in place.
        /// </summary>
        private Dictionary<Signatur, VerschluesselungDatenbank> _listeVerschluesselung;

        #endregion

        #region Construktor

        public ListeVerschluesselung()
        {
            _listeVerschluesselung = new Dictionary<Signatur, VerschluesselungDatenbank>();
        }

        #endregion

        public void signaturHinzufuegen(Signatur signatur,
            AuflistungenVerschluesselung.richtungVerschluesselung richtung)
        {
            if (_listeVerschluesselung.ContainsKey(signatur))
            {
                // With the same direction nothing happens, and the existing job, running or not,
                // is kept.
                if (_listeVerschluesselung[signatur].verschluesselungRichtung != richtung)
                {
                    // Es liegt eine Anforderung mit anderer Richtung vor
                    _listeVerschluesselung[signatur].abbruchVerschluesselung = true;
                    // Polls in 50 ms steps until the old job clears its running flag. The call
                    // returns only after the job has reacted to abbruchVerschluesselung.
                    while (_listeVerschluesselung[signatur].verschluesselungLaeuft)
                    {
                        // Wir warten bis die Verschlüsselung abgebrochen wurde
                        Thread.Sleep(50);
                    }

                    // Nun können wir den Vorgang des neuen clients starten
                    // Event löschen aerstellen und verschlüsselungsvordang starten
                    _listeVerschluesselung[signatur].VerschluesselungFertig -= ListeVerschluesselung_VerschluesselungFertig;
                    _listeVerschluesselung[signatur].VerarbeiteDatei -= ListeVerschluesselung_VerarbeiteDatei;
                    // Handlers are detached from the old job before its replacement from
                    // erstelleNeuVerschluesselungDatenbank takes the slot. The new job is wired up
                    // before start, so its first events already reach this list.
                    _listeVerschluesselung[signatur] = _listeVerschluesselung[signatur].erstelleNeuVerschluesselungDatenbank(richtung);
                    _listeVerschluesselung[signatur].VerschluesselungFertig += ListeVerschluesselung_VerschluesselungFertig;
                    _listeVerschluesselung[signatur].VerarbeiteDatei += ListeVerschluesselung_VerarbeiteDatei;
                    _listeVerschluesselung[signatur].start();
                }
            }
            else
            {
                // neue Verschlüsselung muss gestartet werden
                VerschluesselungDatenbank verschluesselung = new VerschluesselungDatenbank(
                    Konfiguration.ladeEinstellung("DirectoryPath") + @"Datenbank\Daten",
                    signatur, richtung);
                // The entry is stored before start, so a completion event can find it by its key.
                _listeVerschluesselung[signatur] = verschluesselung;
                _listeVerschluesselung[signatur].VerschluesselungFertig += ListeVerschluesselung_VerschluesselungFertig;
                _listeVerschluesselung[signatur].VerarbeiteDatei += ListeVerschluesselung_VerarbeiteDatei;
                _listeVerschluesselung[signatur].start();
            }
        }

        /// <summary>
        /// Blocks the caller while a job for this signature is running. It returns at once when
        /// there is no entry or the job is idle.
        /// </summary>
        public void pruefeObVerschluesselungLaueft(Signatur signatur)
        {
            if (_listeVerschluesselung.ContainsKey(signatur))
            {
                if (_listeVerschluesselung[signatur].verschluesselungLaeuft)
                {
                    // ContainsKey is checked again on every round because the completion handler
                    // can remove the entry meanwhile. Without that check the indexer would throw
                    // KeyNotFoundException.
                    while (_listeVerschluesselung.ContainsKey(signatur) &&
                           _listeVerschluesselung[signatur].verschluesselungLaeuft)
                    {
                        Thread.Sleep(50);
                    }
                }
            }
        }

        /// <summary>
        /// Re-raises the event with this list as sender. A subscriber to VerarbeiteDatei must exist
        /// before any job runs; with none attached this line throws NullReferenceException.
        /// </summary>
        private void ListeVerschluesselung_VerarbeiteDatei(object sender, DateiVerarbeitetEventArgs e)
        {
            VerarbeiteDatei(this, e);
        }

        private void ListeVerschluesselung_VerschluesselungFertig(object sender, VerschluesselungEventArgs e)
        {
            Signatur signatur = e.signatur;
            _listeVerschluesselung[signatur].VerschluesselungFertig -= ListeVerschluesselung_VerschluesselungFertig;
            // An aborted job keeps its entry so that signaturHinzufuegen can swap in the
            // replacement. A job that finished normally is dropped, which ends the waits in
            // pruefeObVerschluesselungLaueft.
            if (!e.verschluesselungAbgebrochen)
            {
                _listeVerschluesselung.Remove(e.signatur);
            }
        }
    }
}
