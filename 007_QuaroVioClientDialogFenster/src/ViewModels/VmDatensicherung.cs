/*
 * View model for a dialog that either creates a full data backup or, in anonymous mode, a
 * benchmarking export, and saves it as a zip file in a folder chosen by the user. Each change of
 * pfadExport recomputes the drive's free space and the folder's write permission.
 * sicherungKommando can run only when write permission is Ok and the folder exists.
 * starteSicherung asks the server service to build a package, downloads it into a local zip named
 * from a prefix, the facility signature and a timestamp, and deletes the server-side package. It
 * then may store the folder in the registry and, for non-anonymous backups, record today's backup
 * date.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using System.Windows;
using System;
using System.Windows.Input;
using System.IO;
using System.Windows.Forms;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Allgemein;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmDatensicherung : VmDialogFensterBasis
    {
        #region Felder

        private string _textSpeicherplatz;
        private System.Windows.Visibility _sichtbarkeitUpload;        
        private string _textSchreibrechte;
        private AuflistungenSystemInfo.schreibRechte _schreibrechteDa;
        AuflistungenSystemInfo.speicherPlatzVerfuegbar _platzVerfuegbar;
        private bool _anonymExport = false;
        private string _pfadExport;
        private string _freierSpeicher;
        private string _belegterSpeicher;
        private string _gesamtGroesse;
        private RelayCommand _pfadAuswahlKommando;
        private RelayCommand _sicherungKommando;     
        /// <summary>
        /// Readonly and set only by the constructor; when empty, the chosen folder is not written
        /// to the registry after a backup.
        /// </summary>
        private readonly string _wertZugriffRegistry = string.Empty;

        #endregion Felder

        #region Eigenschaften

        public string textSpeicherplatz
        {
            get { return _textSpeicherplatz; }
            set
            {
                _textSpeicherplatz = value;
                HinweisEigenschaftGeaendert();
            }
        }

        public System.Windows.Visibility sichtbarkeitUpload
        {
            get { return _sichtbarkeitUpload; }
            set
            {
                _sichtbarkeitUpload = value;
                HinweisEigenschaftGeaendert();
            }
        }

        public string textSchreibrechte
        {
            get { return _textSchreibrechte; }
            set
            {
                _textSchreibrechte = value;
                HinweisEigenschaftGeaendert();
            }
        }

        public AuflistungenSystemInfo.schreibRechte schreibrechteDa
        {
            get { return _schreibrechteDa; }
            set
            {
                _schreibrechteDa = value;
                HinweisEigenschaftGeaendert();
            }
        }

        public AuflistungenSystemInfo.speicherPlatzVerfuegbar platzVerfuegbar
        {
            get { return _platzVerfuegbar; }
            set { _platzVerfuegbar = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Hidden rather than Collapsed keeps the upload area's layout space when it is not shown;
        /// the caption properties below read this flag on every get.
        /// </summary>
        public bool anonymExport
        {
            get { return _anonymExport; }
            set
            {
                _anonymExport = value;

                if (value)
                {
                    sichtbarkeitUpload = System.Windows.Visibility.Visible;
                }
                else
                {
                    sichtbarkeitUpload = System.Windows.Visibility.Hidden;
                }
                HinweisEigenschaftGeaendert();
            }
        }

        public string beschriftungHeaderSicherung
        {
            get
            {
               string beschriftung = anonymExport ? SprachDateien.ladeZeichenKetten("wbDatenexportBenchmarking") : SprachDateien.ladeZeichenKetten("wbDatensicherung");
               return beschriftung;
            }
        }

        public string beschriftungNameSicherung
        {
            get
            {
                string beschriftung = anonymExport ? SprachDateien.ladeZeichenKetten("wbNameExportdateiBenchmarking") : SprachDateien.ladeZeichenKetten("wbNameSicherung");
                return beschriftung;
            }
        }


        /// <summary>
        /// Disk space and write permission are recalculated before the notifications, so bindings
        /// see the values for the new path; textLaufwerkNichtVerfuegbar is announced too because it
        /// derives from the path.
        /// </summary>
        public string pfadExport
        {
            get
            {
                return _pfadExport;
            }
            set
            {
                _pfadExport = value;
                setzeAngabenSpeicherplatzSchreibrechte();
                HinweisEigenschaftGeaendert();
                HinweisEigenschaftGeaendert("textLaufwerkNichtVerfuegbar");
            }
        }

        /// <summary>
        /// Built on every read, so the timestamp is taken at the moment of saving; a non-anonymous
        /// name is "fdpv_" + signature + "_" + timestamp + ".zip", and anonymous mode prefixes "a",
        /// giving "afdpv_...".
        /// </summary>
        public string speicherDatei
        {
            get
            {
                string dateiName = "fdpv";
                if (anonymExport)
                    dateiName = "a" + dateiName;
                dateiName += "_";
                dateiName = dateiName + ((QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]).ToString() + "_";
                dateiName = dateiName + QuaroVio.Allgemein.Funktionen.Datum.DatumsFunktionen.ZeitpunktSpeicherung(false);
                dateiName += ".zip";
                return dateiName;
            }
        }

        public string freierSpeicher
        {
            get { return _freierSpeicher; }
            set
            {
                _freierSpeicher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        public string belegterSpeicher
        {
            get { return _belegterSpeicher; }
            set
            {
                _belegterSpeicher = value;
                HinweisEigenschaftGeaendert();
            }
        }
        public string gesamtGroesse
        {
            get { return _gesamtGroesse; }
            set
            {
                _gesamtGroesse = value;
                HinweisEigenschaftGeaendert();
            }
        }
        public string textLaufwerkNichtVerfuegbar
        {
            get
            {
                // Directory.Exists returns false for a null, empty or unreachable path, so each of
                // those produces the message.
                if (!Directory.Exists(pfadExport)) 
                    return ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungVerzeichnisNichtVerfuegbar", pfadExport);
                return string.Empty;
            }
        }

        public Visibility SichtbarkeitTextLaufwerkNichtVerfuegbar
        {
            get
            {
                // Ties the message's visibility to its text: an empty text (folder exists)
                // collapses it.
                if (string.IsNullOrWhiteSpace(textLaufwerkNichtVerfuegbar))
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public RelayCommand pfadAuswahlKommando
        {
            get { return _pfadAuswahlKommando ?? (_pfadAuswahlKommando = new RelayCommand(pfadAuswaehlen)); }
        }

        public RelayCommand sicherungKommando
        {
            // The second delegate acts as CanExecute, so the backup button is disabled until
            // kannSicherungGestartetWerden returns true.
            get { return _sicherungKommando ?? (_sicherungKommando = new RelayCommand(starteSicherung, kannSicherungGestartetWerden)); }
        }

        #endregion Eigenschaften

        public VmDatensicherung(bool exportAnonym, string pfadDatei, string wertZugriffRegistry) : base()
        {
            // anonymExport is set first so that the upload visibility is settled; assigning
            // pfadExport then runs the disk and permission check for the initial folder.
            anonymExport = exportAnonym;
            pfadExport = pfadDatei;
            _wertZugriffRegistry = wertZugriffRegistry;
        }


        private void pfadAuswaehlen()
        {
            // Opens at the current folder; choosing OK goes through the pfadExport setter, which
            // rechecks space and permissions.
            FolderBrowserDialog _folderDialog = new FolderBrowserDialog
            {
                SelectedPath = pfadExport,
                ShowNewFolderButton = true
            };

            if (_folderDialog.ShowDialog() == DialogResult.OK)
            {
                pfadExport = _folderDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Erstellt einen Mandantenexport oder eine Datensicherung
        /// </summary>
        public void starteSicherung()
        {
            Mouse.SetCursor(System.Windows.Input.Cursors.Wait);
            string namePacket = string.Empty;
            QuaroVioDatensicherungTransferServer service = new QuaroVioDatensicherungTransferServerClient();
            try
            {
                // If the call throws, the error is reported and namePacket stays empty, which
                // leads to the failure message below.
                namePacket = service.erstelleSicherung((QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung], anonymExport);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }

            if (string.IsNullOrEmpty(namePacket))
            {
                // The genitive word inserted into the error text depends on the mode: export file
                // when anonymous, data backup otherwise.
                string sicherungMandantenexport = anonymExport ? "wbExportdateiGenitiv" : "wbDatensicherungGenitiv";
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDatenexportFehler", SprachDateien.ladeZeichenKetten(sicherungMandantenexport)));
            }
            else
            {
                // FileMode.Create overwrites an existing file of the same name; the folder and
                // file name are joined with a backslash.
                using (FileStream strm = new FileStream(pfadExport + @"\" + speicherDatei, FileMode.Create))
                {
                    // The package is downloaded in full before the server copy is deleted on the
                    // next step.
                    Stream zipDatei = service.ladeSicherung(namePacket);
                    zipDatei.CopyTo(strm);
                }

                //Löschen des Unzipverzeichnisses auf dem Server:
                service.loescheSicherung(namePacket);

                //Cursor auf Standardzustand setzen
                Mouse.SetCursor(System.Windows.Input.Cursors.Arrow);

                //Pfad abspeichern:
                if (!string.IsNullOrEmpty(_wertZugriffRegistry))
                {
                    QuaroVio.Proxy.Funktionen.Registry.registrySpeichereWert(_wertZugriffRegistry, pfadExport, false);
                }

                //Letzten Sicherungszeitpunkt automatische Sicherungen merken, falls dies keine anonymisierte Sicherung gewesen ist:
                if (!anonymExport)
                {
                    // Only full backups update the recorded backup date; anonymous exports leave
                    // it unchanged.
                    QuaroVio.Proxy.Funktionen.Registry.SpeichereDatumDatensicherung(DateTime.Today);
                }  

                // Set only on success; a failed backup leaves the dialog result untouched.
                dialogErgebnis = true;
            }
        }

        private bool kannSicherungGestartetWerden()
        {
            // schreibrechteDa is updated only while the folder exists, so it can keep an old value
            // after a switch to a missing path; the Directory.Exists check here still keeps the
            // command disabled in that case.
            if (schreibrechteDa == AuflistungenSystemInfo.schreibRechte.Ok && pfadExport != null && Directory.Exists(pfadExport))
               return true;
            return false;
        }

        /// <summary>
        /// Speicherplatz und Schreibrechte für Pfad ermitteln
        /// </summary>
        private void setzeAngabenSpeicherplatzSchreibrechte()
        {
            // Space is measured on the root of the chosen path, for example C:\ for
            // C:\Daten\Sicherung.
            DateisystemEigenschaften eigenschaftenLaufwerk = DateisystemEigenschaften.holeEigenschaftenDateisystem(Directory.GetDirectoryRoot(pfadExport));
            // When the free byte count is unknown, none of the space or permission values change,
            // and the previous ones stay displayed.
            if (eigenschaftenLaufwerk.BytesFrei != null)
            {
                freierSpeicher = Umrechner.formatiereBytes(eigenschaftenLaufwerk.BytesFrei.Value);
                belegterSpeicher = Umrechner.formatiereBytes(eigenschaftenLaufwerk.BytesInsgesamt.Value - eigenschaftenLaufwerk.BytesFrei.Value);
                gesamtGroesse = Umrechner.formatiereBytes(eigenschaftenLaufwerk.BytesInsgesamt.Value);

                // Ratio of free to used space, not to total: 30 GB free and 100 GB used gives 0.3
                // and Genuegend, 15 GB free gives 0.15 and Wenig.
                var verhaeltnisSpeicher = (double)eigenschaftenLaufwerk.BytesFrei.Value / (double)(eigenschaftenLaufwerk.BytesInsgesamt.Value - eigenschaftenLaufwerk.BytesFrei.Value);

                // With 5 GB free and 100 GB used the ratio is 0.05, giving Warnung; with nothing
                // used the division yields infinity, giving Genuegend, and a zero-sized drive
                // gives NaN, which fails both comparisons and falls to Warnung.
                if (verhaeltnisSpeicher >= 0.2)
                    platzVerfuegbar = AuflistungenSystemInfo.speicherPlatzVerfuegbar.Genuegend;
                else if (verhaeltnisSpeicher < 0.2 && verhaeltnisSpeicher >= 0.1)
                    platzVerfuegbar = AuflistungenSystemInfo.speicherPlatzVerfuegbar.Wenig;
                else
                    platzVerfuegbar = AuflistungenSystemInfo.speicherPlatzVerfuegbar.Warnung;

                // The status text is the dictionary entry for the chosen enum value.
                textSpeicherplatz = SprachDateien.ladeWoerterbuchEintragAusEnum(platzVerfuegbar);
                
                //Existenz und Schreibrechte des Pfades prüfen
                if (Directory.Exists(pfadExport))
                {
                    // Write permission is tested on the folder itself, not on its drive root.
                    bool schreibRechteDa = Pfad.PruefeSchreibrechte(pfadExport);
                    if (schreibRechteDa)
                        schreibrechteDa = AuflistungenSystemInfo.schreibRechte.Ok;
                    else
                        schreibrechteDa = AuflistungenSystemInfo.schreibRechte.Warnung;

                    textSchreibrechte = SprachDateien.ladeWoerterbuchEintragAusEnum(schreibrechteDa);
                }
            }

        }
        /// <summary>
        /// Cancelling reports false as the dialog result, so callers can tell it apart from a
        /// completed backup.
        /// </summary>
        protected override void eingabeAbbrechen()
        {
            dialogErgebnis = false;
        }
    }
}
