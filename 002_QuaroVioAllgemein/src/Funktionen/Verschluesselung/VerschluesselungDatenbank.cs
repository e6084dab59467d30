/*
 * Encrypts or decrypts the .dbf files in a signature-specific folder by running dbfenc.exe on each
 * file, then checks each file's first byte. start walks the files selected by their done flag. It
 * raises VerarbeiteDatei before each file and again when a check fails, and raises
 * VerschluesselungFertig once at the end, reporting whether the run stopped early. Files named in
 * an embedded XML exclusion list are skipped, and so are files whose first byte already shows the
 * target state. The done flags in _listeDateien can be shared with a second instance from
 * erstelleNeuVerschluesselungDatenbank, which then works on the files marked done.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Konstanten;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;

#endregion

namespace QuaroVio.Allgemein.Funktionen.Verschluesselung
{
    public class VerschluesselungDatenbank
    {
        #region Methoden

        #region Methoden auf öffentlicher Ebene

        public delegate void VerschluesselungFertigEventHandler(object sender, VerschluesselungEventArgs e);

        public delegate void DateiVerarbeitungEventHandler(object sender, DateiVerarbeitetEventArgs e);

        public event VerschluesselungFertigEventHandler VerschluesselungFertig;

        #endregion

        #endregion

        #region Felder

        private string _pfad;
        private string _pfadDatenbank;
        private Signatur _signatur;
        /// <summary>
        /// When true, start processes files marked true instead of those marked false; only
        /// erstelleNeuVerschluesselungDatenbank sets it.
        /// </summary>
        private bool _arbeitWiederaufnehmen;
        /// <summary>
        /// Busy-wait flag: it is set before the external process starts and cleared by the
        /// process's Exited handler.
        /// </summary>
        private bool _verschluesselungDateiLaeuft;
        /// <summary>
        /// The first byte a file must have after processing: FOXPROMAGISCH after decrypting and 0
        /// after encrypting.
        /// </summary>
        private byte _erwartetesByte;
        /// <summary>
        /// Maps each file's full path to its done flag; verarbeiteDatei returns true for every file
        /// it gets through, including skipped ones.
        /// </summary>
        private Dictionary<string, bool> _listeDateien;

        public AuflistungenVerschluesselung.richtungVerschluesselung verschluesselungRichtung
        {
            get { return _verschluesselungRichtung; }
            set { _verschluesselungRichtung = value; }
        }

        /// <summary>
        /// Setting this from outside stops start after the current file; start also sets it when a
        /// check fails or decryption throws.
        /// </summary>
        public bool abbruchVerschluesselung
        {
            get { return _abbruchVerschluesselung; }
            set { _abbruchVerschluesselung = value; }
        }

        public bool verschluesselungLaeuft
        {
            get { return _verschluesselungLaeuft; }
            set { _verschluesselungLaeuft = value; }
        }

        private AuflistungenVerschluesselung.richtungVerschluesselung _verschluesselungRichtung;
        private bool _abbruchVerschluesselung;
        private bool _verschluesselungLaeuft;
        /// <summary>
        /// The first byte the code treats as marking a file that is not encrypted.
        /// </summary>
        private const byte FOXPROMAGISCH = 0x30;
        /// <summary>
        /// Static and loaded once, then shared by all instances.
        /// </summary>
        private static List<string> _listeDateienAusschluss;

        #endregion

        public event DateiVerarbeitungEventHandler VerarbeiteDatei;

        /// <summary>
        /// Used only by erstelleNeuVerschluesselungDatenbank, which sets the fields directly; this
        /// path relies on the static exclusion list already having been loaded.
        /// </summary>
        private VerschluesselungDatenbank()
        {
        }


        public VerschluesselungDatenbank(
            string pfadDatenbank, Signatur signatur, AuflistungenVerschluesselung.richtungVerschluesselung richtung)
        {
            legeListeAusschlussAn();

            _signatur = signatur;
            _pfadDatenbank = pfadDatenbank;
            // The work folder is the database path plus the signature's folder name; only .dbf
            // files directly inside it are taken.
            _pfad = Path.Combine(_pfadDatenbank, signatur.HoleOrdnerSignatur());
            verschluesselungRichtung = richtung;
            abbruchVerschluesselung = false;

            _listeDateien = Directory.GetFiles(_pfad, "*.dbf")
                .ToDictionary(x => x, x => false);
        }

        public void start()
        {
            verschluesselungLaeuft = true;
            ermittleErwartetesByte();

            // A filtered copy lets the loop write into _listeDateien without changing the
            // collection it enumerates.
            Dictionary<string, bool> filteredDictionary = _listeDateien
                .Where(filtereDateiListe())
                .ToDictionary(x => x.Key, x => x.Value);

            bool abbruchVerschluesselungHaupt = false;

            foreach (string dateiName in filteredDictionary.Keys)
            {
                try
                {
                    _listeDateien[dateiName] = verarbeiteDatei(dateiName);
                }
                catch (Exception ex)
                {
                    // While decrypting, any exception stops the whole run; while encrypting, the
                    // file stays unmarked and the loop goes on. The error is reported either way.
                    if (verschluesselungRichtung == AuflistungenVerschluesselung.richtungVerschluesselung.entschluesseln)
                        abbruchVerschluesselung = true;
                    Fehlermeldungen.meldungNormal(ex);
                }

                if (abbruchVerschluesselung)
                {
                    abbruchVerschluesselungHaupt = true;
                    break;
                }
            }


            verschluesselungLaeuft = false;

            VerschluesselungEventArgs neuesEreignis =
                new VerschluesselungEventArgs(_signatur)
                {
                    verschluesselungAbgebrochen = abbruchVerschluesselungHaupt
                };

            // Raised without a null check, so a handler must be attached before start; the same
            // applies to VerarbeiteDatei.
            VerschluesselungFertig(this, neuesEreignis);
        }


        private void ermittleErwartetesByte()
        {
            // Any other direction value leaves the previous byte in place, which is 0 on a new
            // instance.
            switch (verschluesselungRichtung)
            {
                case AuflistungenVerschluesselung.richtungVerschluesselung.entschluesseln:
                    _erwartetesByte = FOXPROMAGISCH;
                    break;
                case AuflistungenVerschluesselung.richtungVerschluesselung.verschluesseln:
                    _erwartetesByte = 0x0;
                    break;
            }
        }

        private void legeListeAusschlussAn()
        {
            // Each ausnahmeVerschluesselung element in the embedded XML holds one file name.
            if (_listeDateienAusschluss == null)
            {
                _listeDateienAusschluss = new List<string>();
                Assembly assembly =
                    Assembly.Load("QuaroVio.Allgemein");
                XElement xmlDaten =
                    XElement.Load(assembly.GetManifestResourceStream(
                        "QuaroVio.Allgemein.Ressourcen.Verschluesselung.AusschlussVerschluesselung.xml"));

                foreach (XElement daten in xmlDaten.Elements("ausnahmeVerschluesselung"))
                {
                    _listeDateienAusschluss.Add(daten.Value);
                }
            }
        }

        private Func<KeyValuePair<string, bool>, bool> filtereDateiListe()
        {
            // By default pending files (false) are selected; resumed instances select completed
            // ones (true).
            Func<KeyValuePair<string, bool>, bool> funktionArbeitenListe = x => x.Value == false;
            if (_arbeitWiederaufnehmen)
                funktionArbeitenListe = x => x.Value == true;
            return funktionArbeitenListe;
        }

        private bool pruefeDateiAusschluss(string dateiName)
        {
            string dateiNameNeu = Path.GetFileNameWithoutExtension(dateiName);
            // The lower-cased name without extension is compared, so XML entries only match when
            // they are lower case.
            if (_listeDateienAusschluss.Contains(dateiNameNeu.ToLower()))
            {
                return true; //wurde per Default weggeschlossen
            }

            return false;
        }

        public VerschluesselungDatenbank erstelleNeuVerschluesselungDatenbank(
            AuflistungenVerschluesselung.richtungVerschluesselung richtung)
        {
            // Shares the same dictionary instance, so results written by either instance are
            // visible to both.
            return new VerschluesselungDatenbank
            {
                _pfad = _pfad,
                verschluesselungRichtung = richtung,
                _listeDateien = _listeDateien,
                _signatur = _signatur,
                _pfadDatenbank = _pfadDatenbank,
                _arbeitWiederaufnehmen = true
            };
        }

        private bool verarbeiteDatei(string dateiName)
        {
            // Excluded files count as done without raising events or running the tool.
            if (pruefeDateiAusschluss(dateiName))
                return true; //wurde per Default weggeschlossen

            VerarbeiteDatei(this,
                new DateiVerarbeitetEventArgs(dateiName, _signatur, verschluesselungRichtung,
                    AuflistungenAnmeldung.artNachricht.normal));

            byte ersteByte = leseErstesByte(dateiName);


            // Example: when decrypting, a file that starts with 0x30 is left alone; when
            // encrypting, any other first byte is treated as already encrypted.
            if (ersteByte == FOXPROMAGISCH &&
                verschluesselungRichtung == AuflistungenVerschluesselung.richtungVerschluesselung
                    .entschluesseln)
            {
                return true; //bereits entschlüsselt
            }

            if (ersteByte != FOXPROMAGISCH &&
                verschluesselungRichtung == AuflistungenVerschluesselung.richtungVerschluesselung.verschluesseln)
            {
                return true; //bereits verschlüsselt
            }


            _verschluesselungDateiLaeuft = true;

            // The path is built from the DirectoryPath setting by plain concatenation, so that
            // setting must end with a separator.
            string commandoDatei = Konfiguration.ladeEinstellung("DirectoryPath") +
                                   "Datenbank\\dbfenc.exe";

            // The arguments are the quoted file path, the text decoded from
            // Sonstige.KODIERUNGDATENBANK and the direction's integer value.
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = commandoDatei.fuegeAnfuehrungszeichenAn(),
                Arguments = ZeichenkettenErsetzung.verbindeZeichenketten(" ",
                    new string[]
                    {
                        dateiName.fuegeAnfuehrungszeichenAn(), Encoding.UTF8.GetString(Sonstige.KODIERUNGDATENBANK),
                        ((int) verschluesselungRichtung).ToString()
                    }),
                UseShellExecute = true,
                WorkingDirectory = Konfiguration.ladeEinstellung("DirectoryPath") +
                                   "Datenbank",
                CreateNoWindow = true
            };

            Process verschluesselungProzess = new Process
            {
                StartInfo = startInfo,
                EnableRaisingEvents = true
            };

            verschluesselungProzess.Exited += VerschluesselungsProzess_Exited;
            // The handler is attached and EnableRaisingEvents is set before Start, so the exit
            // notification is not missed.
            verschluesselungProzess.Start();

            // Blocks the calling thread, polling every 50 ms until Exited fires, with no timeout.
            while (_verschluesselungDateiLaeuft)
            {
                Thread.Sleep(50);
            }


            // Re-reads the file to check the outcome; a mismatch raises a fehler event and stops
            // the run, yet the file is still returned as true.
            if (leseErstesByte(dateiName) != _erwartetesByte)
            {
                VerarbeiteDatei(this,
                    new DateiVerarbeitetEventArgs(dateiName, _signatur, verschluesselungRichtung,
                        AuflistungenAnmeldung.artNachricht.fehler));
                abbruchVerschluesselung = true;
            }

            return true;
        }

        private void VerschluesselungsProzess_Exited(object sender, EventArgs e)
        {
            _verschluesselungDateiLaeuft = false;
        }

        private byte leseErstesByte(string dateiName)
        {
            // An empty file leaves the byte at 0.
            byte[] magie = new byte[1];
            using (FileStream stream = new FileStream(dateiName, FileMode.Open, FileAccess.Read))
            {
                stream.Read(magie, 0, magie.Length);
                stream.Close();
            }

            return magie[0];
        }
    }
}
