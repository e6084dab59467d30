/*
 * Reads a health insurance card through a native library and transfers the data into a patient's
 * master record. leseVersichertenkarte first checks the card-reader settings; a missing setting
 * shows a message and ends the read. It then calls the library with the temp folder as output
 * directory. If a chipcard.ini exists there afterwards, its key=value lines become a dictionary
 * that is handed to the Stamm object, and the file is deleted. A message returned by the library,
 * or an exception during the call, is shown, and the file is still looked for afterwards.
 */
#region Using

using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System.Linq;

#endregion

namespace QuaroVio.Mediator.Import
{
    /// <summary>
    /// Importiert die aus der Versichertenkarte ausgelesenen Daten.
    /// </summary>
    public class ImportVersichertenkarte
    {
        #region Attribute

        private readonly Stamm _stammdaten;
        private string _pfadErgebnis;
        private string _verzeichnisErgebnis;
        private Diction _systemEinstellungen;

        #endregion


        #region Konstruktoren

        public ImportVersichertenkarte(Stamm stamm)
        {
            _stammdaten = stamm;
            // The temp folder is both the output folder given to the library and the folder the
            // result file is read from.
            _verzeichnisErgebnis = Path.GetTempPath();
            _pfadErgebnis = Path.Combine(_verzeichnisErgebnis, "chipcard.ini");
            _systemEinstellungen = Diction.ladeDaten(false);
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Liest die Versichertenkarte aus und schreibt die Daten in die Stammmaske.
        /// </summary>
        public void leseVersichertenkarte()
        {
            // The library is not called unless all reader settings are present.
            if (pruefeEinstellungenVersichertenkarte() == false) return;

            zugriffLesegeraet();

            // When no file exists, nothing is imported and no further message appears.
            if (File.Exists(_pfadErgebnis))
            {
                char[] trenner = { '=' };
                // Example: the line Kasse=123 gives key "kasse" and value "123". Lines with no '='
                // or more than one are skipped. Because keys are lowercased, two keys differing
                // only in case make ToDictionary throw.
                var lstdicErgebnis = File.ReadAllLines(_pfadErgebnis, Encoding.Default)
                                                .Select(x => x.Split(trenner))
                                                .Where(x => x.Length == 2)
                                                .ToDictionary(x => x[0].ToLower(),
                                                              x => x[1]);

                _stammdaten.speichereDatenVersichertenkarte(lstdicErgebnis);
                // Deleted after the data is passed on, so a later read does not find this card's
                // file again.
                File.Delete(_pfadErgebnis);
            }
        }

        /// <summary>
        /// Prüft, ob die Systemeinstellungen zur Versichertenkarte gesetzt sind.
        /// </summary>
        private bool pruefeEinstellungenVersichertenkarte()
        {
            // Checks run in order: reader type, port, then external DLL. Only the first failing
            // one is reported.
            if (DictionArtLesegeraet.istKeinLesegeraetGewaehlt(_systemEinstellungen.artLesegeraet))
            {
                erstelleFehlermeldung("wbMeldungLesegeraetKeineAuswahl", "wbMeldungLesegeraetKeineAuswahlKurz");
                return false;
            }

            if (DictionPortLesegeraet.istKeinPortGewaehlt(_systemEinstellungen.portLesegeraet))
            {
                erstelleFehlermeldung("wbMeldungLesegeraetKeinPort", "wbMeldungLesegeraetKeinPortKurz");
                return false;
            }

            // The DLL path is required only for reader types that need an external interface
            // library.
            if (DictionArtLesegeraet.BenoetigtSchnittstelleExterneDLL(_systemEinstellungen.artLesegeraet) && string.IsNullOrWhiteSpace(_systemEinstellungen.externeDllLesegeraet))
            {
                erstelleFehlermeldung("wbMeldungLesegeraetKeineDLL", "wbMeldungLesegeraetKeineDLLKurz");
                return false;
            }

            return true;
        }

        private void erstelleFehlermeldung(string meldungLang, string meldungKurz)
        {
            MeldungFehler.meldung(ladeZeichenKetten(meldungLang), ladeZeichenKetten(meldungKurz));
        }

        #region DLL-Funktionsaufrufe

        /// <summary>
        /// Native entry point loaded from a path relative to the process. It returns a pointer to
        /// an ANSI message text.
        /// </summary>
        [DllImport(@"Ressourcen/Chipkarte/dpvchip.dll", CallingConvention = CallingConvention.StdCall, CharSet =
            CharSet.Ansi)]
        public static extern IntPtr readChipCard(int artLesegeraet, int portLesegeraet, int timeout, string pfadZusatzDll,
                                                 string pfadAusgabe);

        #endregion

        /// <summary>
        /// Ruft die DLL auf.
        /// </summary>
        private void zugriffLesegeraet()
        {
            try
            {
                // Both stored keys are reduced by one before the call; for example, key 3 is
                // passed as 2.
                int artLesegeraetIntern = _systemEinstellungen.artLesegeraet.schluessel - 1;
                int portLesegeraetIntern = _systemEinstellungen.portLesegeraet.schluessel - 1;

                IntPtr ergebnisDLLAufruf = readChipCard(artLesegeraetIntern, portLesegeraetIntern, 2,
                                                        _systemEinstellungen.externeDllLesegeraet,
                                                        _verzeichnisErgebnis);
                var meldung = "";
                // A null pointer gives null, which counts as blank, so no message is shown.
                meldung = Marshal.PtrToStringAnsi(ergebnisDLLAufruf);
                if (!string.IsNullOrWhiteSpace(meldung))
                {
                    MeldungFehler.meldung(meldung);
                }
            }
            catch(System.Exception fehler)
            {
                // Exceptions from the native call, such as a library that cannot be loaded, are
                // reported here instead of being passed on, so leseVersichertenkarte continues.
                BenachrichtigungFehler.meldung(fehler);
            }
        }

        #endregion
    }
}
