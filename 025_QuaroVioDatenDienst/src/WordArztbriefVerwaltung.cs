/*
 * WCF session service that hands out Word templates and letter files below the configured
 * DirectoryPath and records which client has a template open. pruefeObVorlageVerfuegbar registers
 * a client in a static ListeWordArztbriefVerwaltung that all sessions share, and vorlageFreigeben
 * removes the entry again. A static timer checks every ten seconds for entries whose callback
 * channel is no longer open. File reads and writes resolve client-supplied relative paths against
 * a base folder and refuse results outside it through liegtImOrdner. Errors are not thrown to the
 * client; they are written as a formatted block to Trace and reported as null or an error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Diagnostics;
using System.Threading;
using QuaroVio.DatenKontrakt;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.DatenDienst.DienstFunktionen;
using System.Data.OleDb;
using System.Data;
using QuaroVio.Konstanten;
using FehlerDateiSpeichern = QuaroVio.Allgemein.Auflistungen.AuflistungenFehler.FehlerDateiSpeichern;

namespace QuaroVio.DatenDienst
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class WordArztbriefVerwaltung : IWordArztbriefVerwaltung
    {
        #region Variable
        private string _pfadVorlage;
        public string pfadVorlage
        {
            get { return _pfadVorlage; }
            set { _pfadVorlage = value; }
        }
        /// <summary>
        /// Static, so all sessions share one registry and one timer. initialisierungen creates both
        /// on first use.
        /// </summary>
        private static ListeWordArztbriefVerwaltung _listeVerwaltung;
        private static System.Timers.Timer _verwaltungTimer;
        #endregion



        #region gefüllte Methoden

        /// <summary>
        /// Only pruefeObVorlageVerfuegbar calls this. vorlageFreigeben relies on the list already
        /// existing and therefore needs an earlier availability check in the process.
        /// </summary>
        private void initialisierungen()
        {
            listeVerwaltungAnlegen();
            timerAnlegen();
        }

        private void listeVerwaltungAnlegen()
        {
            // The null check creates the list once and attaches ListeGeaendert only once.
            if (_listeVerwaltung == null)
            {
                _listeVerwaltung = new ListeWordArztbriefVerwaltung();
                _listeVerwaltung.ListeGeaendert += _listeVerwaltung_ListeGeaendert;
            }
        }

        private void timerAnlegen()
        {
            if (_verwaltungTimer == null)
            {
                _verwaltungTimer = new System.Timers.Timer();
                // The timer runs from the moment it is created. Every 10000 ms (ten seconds)
                // Elapsed sweeps the registry on a thread-pool thread.
                _verwaltungTimer.Enabled = true;
                _verwaltungTimer.Interval = 10000;
                _verwaltungTimer.Elapsed += _verwaltungTimer_Elapsed;
            }
        }

        private void _verwaltungTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _listeVerwaltung.pruefeVerwaltung();
        }
        private void aktiviereTimer(
            bool aktivierung)
        {
            // The non-short-circuit & gives the same result as && here. A stopped timer is started
            // only when activation is requested, so aktiviereTimer(false) does nothing.
            if (!_verwaltungTimer.Enabled & aktivierung)
            {
                _verwaltungTimer.Enabled = true;
                _verwaltungTimer.Start();
            }
        }

        private void deaktiviereTimer(
            bool aktivierung)
        {
            // Stops the timer only when it is running and deactivation is requested.
            if (_verwaltungTimer.Enabled & aktivierung)
            {
                _verwaltungTimer.Enabled = false;
                _verwaltungTimer.Stop();
            }
        }

        #endregion

        #region Eventhandling
        private void _listeVerwaltung_ListeGeaendert(object sender, Allgemein.EreignisArgumente.ListeGeaendertEventArgs e)
        {
            // A positive count restarts a stopped timer. A count of zero passes false to
            // aktiviereTimer, which changes nothing, so the timer keeps running over an empty
            // list.
            if (e.anzahlAnmeldungen > 0)
            {
                aktiviereTimer(true);
            }
            else
            {
                aktiviereTimer(false);
            }
        }

        #endregion


        private void schreibeFehlermeldung(Exception ex)
        {
            // Builds one block from a dashed line, date and time, the version in parentheses, the
            // logged-in signature and the exception tree, and sends it to Trace.
            StringBuilder elementMeldung = new StringBuilder();
            elementMeldung.AppendLine("-------------------------------------");
            elementMeldung.Append(DateTime.Now.ToShortDateString());
            elementMeldung.Append(" - ");
            elementMeldung.Append(DateTime.Now.ToLongTimeString());
            string versionsnummer;
            // A failing version lookup only leaves the version out of the header.
            try
            {
                versionsnummer = SystemInformationen.holeVersionsnummer();
                if (!string.IsNullOrEmpty(versionsnummer))
                {
                    elementMeldung.Append(" (");
                    elementMeldung.Append(versionsnummer);
                    elementMeldung.Append(")");
                }
            }
            catch (Exception)
            {
                //kann keine Verionsnummer auslesen
            }
            Signatur einloggSignatur = Signatur.holeSignatur();
            // The signature is added only when Signatur.IsNullOrEmpty returns false.
            if (!Signatur.IsNullOrEmpty(einloggSignatur))
            {
                elementMeldung.Append(" - ");
                elementMeldung.Append(einloggSignatur.ToString());
            }
            elementMeldung.AppendLine();
            elementMeldung.Append(schreibeException(ex, string.Empty));
            elementMeldung.AppendLine();
            elementMeldung.AppendLine("------------------------------");
            Trace.WriteLine(elementMeldung.ToString());
            elementMeldung.Clear();
        }

        /// <summary>
        /// Works recursively. It writes the message, the stack trace, and labelled Source and
        /// TargetSite lines, each prefixed with strTabStopp. An inner exception is written one tab
        /// deeper between --- markers; for example, the inner exception's lines start with one tab
        /// and its own inner exception's lines with two.
        /// </summary>
        private StringBuilder schreibeException(Exception ex, string strTabStopp)
        {
            StringBuilder elementException = new StringBuilder();
            elementException.Append(schreibeExceptionWert(strTabStopp, ex.Message));
            if (!string.IsNullOrEmpty(ex.StackTrace))
            {
                elementException.Append(schreibeExceptionWert(strTabStopp, ex.StackTrace));
            }
            elementException.AppendLine();
            if (!string.IsNullOrEmpty(ex.Source))
            {
                elementException.Append(schreibeExceptionWert(strTabStopp, ex.Source, "Source"));
            }
            if (ex.TargetSite != null)
            {
                elementException.Append(schreibeExceptionWert(strTabStopp, ex.TargetSite.ToString(), "TargetSite"));
            }
            if (ex.InnerException != null)
            {
                elementException.AppendLine();
                // Only the local parameter changes, so the extra tab applies to the inner part
                // alone.
                strTabStopp += "\t";
                elementException.AppendLine(strTabStopp + "---");
                elementException.Append(schreibeException(ex.InnerException, strTabStopp));
                elementException.AppendLine(strTabStopp + "---");
            }
            return elementException;
        }
        /// <summary>
        /// Writes one value as a line prefixed with the indent.
        /// </summary>
        private StringBuilder schreibeExceptionWert(string strTabStopp, string wert)
        {
            StringBuilder elementException = new StringBuilder();
            elementException.Append(strTabStopp);
            elementException.AppendLine(wert);
            return elementException;
        }

        /// <summary>
        /// Like the two-argument form, but puts a "name: " label before the value.
        /// </summary>
        private StringBuilder schreibeExceptionWert(string strTabStopp, string wert, string variablenname)
        {
            StringBuilder elementException = new StringBuilder();
            elementException.Append(strTabStopp);
            elementException.Append(variablenname);
            elementException.Append(": ");
            elementException.AppendLine(wert);
            return elementException;
        }
        /// <summary>
        /// Resolves both paths to full form, treating an empty base as the working directory, and
        /// appends a separator to the base so that C:\Daten2 does not count as inside C:\Daten. The
        /// comparison ignores case. For example, base C:\Daten with C:\Daten\..\x resolves to C:\x
        /// and returns false.
        /// </summary>
        private static bool liegtImOrdner(string basis, string pfad)
        {
            string basisVoll = Path.GetFullPath(string.IsNullOrEmpty(basis) ? "." : basis);
            if (!basisVoll.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basisVoll += Path.DirectorySeparatorChar;
            }
            string pfadVoll = Path.GetFullPath(pfad);
            return pfadVoll.StartsWith(basisVoll, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns true when the path is longer than 260 characters. A null or empty path returns
        /// false.
        /// </summary>
        private bool pruefeMaximaleLaengePfad(string pfad)
        {
            bool ergebnis = false;
            if (!string.IsNullOrEmpty(pfad))
            {
                if (pfad.Length > 260)
                {
                    ergebnis = true;
                }
            }
            return ergebnis;
        }

        #region Interface

        /// <summary>
        /// Returns false without registering when the same path and signature are already open.
        /// Otherwise it stores the caller's channel under the given Guid and returns true.
        /// </summary>
        public bool pruefeObVorlageVerfuegbar(Guid guid, string pfadVorlage, Signatur signatur)
        {
            initialisierungen();
            if (_listeVerwaltung.pruefeVorlageGeladen(pfadVorlage, signatur))
            {
                return false;
            }
            else
            {
                this.pfadVorlage = pfadVorlage;
                // Needs an active WCF operation context. The timer checks this stored channel to
                // drop clients that have disconnected.
                IWordArztbriefVerwaltungRueckruf rueckrufVerwaltung = OperationContext.Current.GetCallbackChannel<IWordArztbriefVerwaltungRueckruf>();
                _listeVerwaltung.fuegeVerwaltungHinzu(new WordVorlageBearbeitenElement(guid, pfadVorlage, signatur, rueckrufVerwaltung));
                return true;
            }
        }

        public List<string> ladeVorlagenTemplates(string pfad)
        {
            string basis = Konfiguration.ladeEinstellung("DirectoryPath");
            // An absolute pfad replaces the base in Path.Combine and then fails the liegtImOrdner
            // check, so the method returns an empty list.
            string ordner = Path.Combine(basis, pfad);
            if (!liegtImOrdner(basis, ordner))
            {
                return new List<string>();
            }
            // The pattern *.doc* lists .doc, .docx and similar files, and only the file names are
            // returned. Directory.GetFiles throws when the folder does not exist.
            return Directory.GetFiles(ordner, "*.doc*").Select(x => Path.GetFileName(x)).ToList<string>();
        }

        public string erstellePfadSignaturSerienbrief(Signatur signatur)
        {
            // For example, DirectoryPath C:\Q with folder signature S1 gives
            // C:\Q\Datenbank\Daten\S1\Serienbrief.
            return Path.Combine(Konfiguration.ladeEinstellung("DirectoryPath"), "Datenbank\\Daten", signatur.HoleOrdnerSignatur(), "Serienbrief");
        }

        public MemoryStream ladeVorlage(string dateiname, Signatur signatur)
        {
            MemoryStream elementVorlage = null;
            try
            {
                string strOrdnerVorlage = erstellePfadSignaturSerienbrief(signatur);
                string strSpeicherortVorlage = Path.Combine(strOrdnerVorlage, dateiname);
                // Returns null when dateiname points outside the folder or the file is missing.
                // After an IOException while reading, the already created stream is still
                // returned, with whatever it holds.
                if (liegtImOrdner(strOrdnerVorlage, strSpeicherortVorlage) && File.Exists(strSpeicherortVorlage))
                {
                    try
                    {
                        elementVorlage = new MemoryStream();
                        using (FileStream elementFileStream = new FileStream(strSpeicherortVorlage, FileMode.Open, FileAccess.Read))
                        {
                            elementFileStream.CopyTo(elementVorlage);
                        }
                    }
                    catch (IOException ex)
                    {
                        schreibeFehlermeldung(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                schreibeFehlermeldung(ex);
            }
            return elementVorlage;
        }

        public void vorlageFreigeben(Guid guid)
        {
            // Removes the entry with this Guid and raises ListeGeaendert even when nothing
            // matched.
            _listeVerwaltung.entferneVerwaltung(guid);
        }

        /// <summary>
        /// Runs the length check first and returns PfadZuLang, then the containment check, which
        /// reports a path outside the base as UnbekannterFehler, and only then replaces the file.
        /// Any exception is logged and also reported as UnbekannterFehler.
        /// </summary>
        public FehlerDateiSpeichern SpeichereVorlage(string pfad, MemoryStream speicherStrom)
        {
            FehlerDateiSpeichern ergebnis = FehlerDateiSpeichern.KeinFehler;
            try
            {
                string strBasisPfad = Konfiguration.ladeEinstellung("DirectoryPath");
                string strSpeicherPfad = Path.Combine(strBasisPfad, pfad);
                if (pruefeMaximaleLaengePfad(strSpeicherPfad))
                {
                    return FehlerDateiSpeichern.PfadZuLang;
                }
                if (!liegtImOrdner(strBasisPfad, strSpeicherPfad))
                {
                    return FehlerDateiSpeichern.UnbekannterFehler;
                }
                speicherStrom.Seek(0, SeekOrigin.Begin);
                if (File.Exists(strSpeicherPfad))
                {
                    File.Delete(strSpeicherPfad);
                }
                using (FileStream datei = new FileStream(strSpeicherPfad, FileMode.Create))
                {
                    // MemoryStream.WriteTo writes the whole buffer regardless of the stream's
                    // position.
                    speicherStrom.WriteTo(datei);
                }
                // The caller's stream is closed only on success; after an early return or an
                // exception it stays open.
                speicherStrom.Close();
            }
            catch (Exception ex)
            {
                schreibeFehlermeldung(ex);
                ergebnis = FehlerDateiSpeichern.UnbekannterFehler;
            }
            return ergebnis;
        }

        #endregion

    }
}
