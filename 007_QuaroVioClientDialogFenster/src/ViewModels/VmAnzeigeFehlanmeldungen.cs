/*
 * Loads the failed logins once when the object is built and, on command, writes them to a CSV file
 * in a folder the user picks. The export runs from the folder dialog through the file-name builder
 * to CsvHelper. Each entry of ListeFehlerhafteLogins is first copied into a CsvLoginFehler record
 * and then written as one row. If the folder dialog is not confirmed, nothing is written.
 */
using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.Datum;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.DatenModel.CsvZuordnung;
using QuaroVio.Daten.Datenstrukturen.SonstigeDaten;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// View-Model für das Fenster zur Anzeige der fehlerhaften Logins
    /// </summary>
    public class VmAnzeigeFehlanmeldungen : VmDialogFensterBasis
    {
        /// <summary>
        /// Backing field, set only through the property setter so that bindings receive the change
        /// notification.
        /// </summary>
        private LoginFehlerListe _listeFeherlhafteLogins;
        /// <summary>
        /// Liste der fehlerhaften Logins
        /// </summary>
        public LoginFehlerListe ListeFehlerhafteLogins
        {
            get { return _listeFeherlhafteLogins; }
            set
            {
                _listeFeherlhafteLogins = value;
                HinweisEigenschaftGeaendert("ListeFehlerhafteLogins");
            }
        }

        private RelayCommand _kommandoExportCSV;
        /// <summary>
        /// Kommendo zum Export der fehlerhaften Logins in eine CSV-Datei
        /// </summary>
        public RelayCommand KommandoExportCSV
        {
            get
            {
                // The command is created on first access and cached, so the view gets the same
                // command instance each time.
                if (_kommandoExportCSV == null)
                    _kommandoExportCSV = new RelayCommand(() => AufrufExportCSV());
                
                return _kommandoExportCSV;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public VmAnzeigeFehlanmeldungen()
        {
            LadeFehlerhafteLogins();
        }

        /// <summary>
        /// Lade die Daten über die fehlerhaften Logins
        /// </summary>
        private void LadeFehlerhafteLogins()
        {
            // Replaces the whole list through the setter, which raises the notification for
            // ListeFehlerhafteLogins.
            ListeFehlerhafteLogins = LoginFehler.LadeDaten();
        }

        /// <summary>
        /// Hole den Pfad zur Exportdatei
        /// </summary>
        /// <returns>Pfad zur Exportdatei</returns>
        private string HolePfadExportCSV()
        {
            string pfad = string.Empty;
            FolderBrowserDialog ordnerDialog = new FolderBrowserDialog();
            // Lets the user create the target folder from inside the dialog.
            ordnerDialog.ShowNewFolderButton = true;


            // Any result other than OK, such as cancelling or closing, leaves pfad empty, and
            // AufrufExportCSV treats that as an abort.
            if (ordnerDialog.ShowDialog() == DialogResult.OK)
                pfad = ordnerDialog.SelectedPath;

            return pfad;
        }

        /// <summary>
        /// Erstelle den Dateinamen für die CSV-Datei
        /// </summary>
        /// <returns>Dateiname für die CSV-Datei</returns>
        private string ErstelleDateinameCsvDatei()
        {
            // The name takes the form DPV_<localized text>_<facility signature>_<save
            // timestamp>.csv. The signature is read from the application-wide properties, so it
            // must already be stored there.
            string dateiname = "DPV_" + ladeZeichenKetten("wbAnmeldungFehlerhaftDateiname") + "_";
            
            dateiname += ((Signatur)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]).ToString() + "_";
            dateiname += DatumsFunktionen.ZeitpunktSpeicherung(true) + ".csv";
            return dateiname;
        }

        /// <summary>
        /// Erstelle die CSV-Datei mit den fehlerhaften Logins
        /// </summary>
        private void AufrufExportCSV()
        {
            string pfadCsvDatei = HolePfadExportCSV();

            if (string.IsNullOrEmpty(pfadCsvDatei)) { return; }

            // InvariantCulture keeps number formatting independent of the user's settings.
            // ShouldQuote wraps only string-typed fields in quotes, so dates and other non-string
            // values are written without quotes.
            CsvConfiguration csvConfig = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                NewLine = Environment.NewLine,
                IgnoreReferences = true,
                ShouldQuote = args =>
                {
                    return (args.FieldType == typeof(string));
                }
            };

            // The file is created in the chosen folder, and an existing file with the same name is
            // overwritten.
            using (StreamWriter sWriter = new StreamWriter(Path.Combine(pfadCsvDatei, ErstelleDateinameCsvDatei())))
            {
                // With leaveOpen set to false, disposing the CsvWriter also closes the underlying
                // StreamWriter.
                using (CsvWriter cWriter = new CsvWriter(sWriter, csvConfig, false))
                {
                    CsvZuordnungLoginFehlerhaft zuordnungCsv = new CsvZuordnungLoginFehlerhaft();
                    cWriter.Context.RegisterClassMap(zuordnungCsv);

                    // DateTime values are written with the current culture's short date pattern
                    // followed by its short time pattern, for example dd.MM.yyyy HH:mm under
                    // German settings.
                    TypeConverterOptions typeConverterDateTimeObj = new TypeConverterOptions() { Formats = new[] { CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern } };
                    cWriter.Context.TypeConverterOptionsCache.AddOptions<DateTime>(typeConverterDateTimeObj);
                    
                    // Copies only the four shown fields into flat records, so only these values
                    // reach the file, in the layout defined by the registered map.
                    var listeCsvLoginFehler = ListeFehlerhafteLogins.Select(x => new CsvLoginFehler()
                    {
                        NameBenutzerDPV = x.NameBenutzerDPV,
                        NameBenutzerWindows = x.NameBenutzerWindows,
                        PCName = x.PCName,
                        ZeitpunktFehlanmeldung = x.ZeitpunktFehlanmeldung
                    }).ToList();

                    cWriter.WriteRecords(listeCsvLoginFehler);
                }
            }
        }
    }
}
