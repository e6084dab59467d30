/*
 * Backs a dialog that uploads one export file over HTTP, together with the sender's e-mail
 * address, a comment, the institution name and the file name, each passed to DateiTransferHttp as
 * a named HttpContent parameter. The proxy settings are loaded at construction and can be replaced
 * through a separate proxy dialog. Their e-mail address decides whether the upload command is
 * enabled and whether an upload proceeds. While the transfer runs, progress events update
 * fortschrittUpload and uploadNichtGestartet is false. Afterwards both are reset, a success or
 * failure message is shown and the dialog result is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Windows;

using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.NetzwerkKommunikation;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.Fenster.Transfer;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;

using Microsoft.Win32;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmExportBenchmarkingUpload : VmDialogFensterBasis
    {
        #region Eigenschaften

        /// <summary>
        /// Form field names under which each value is sent: PARAMETERNAMEEXPORTDATEI names the file
        /// content itself, while PARAMETERDATEINAMEEXPORTDATEI carries the file name as a separate
        /// text value.
        /// </summary>
        private const string PARAMETEREMAILABSENDER = "mail";
        private const string PARAMETERNAMEEXPORTDATEI = "filename";
        private const string PARAMETERDATEINAMEEXPORTDATEI = "dateiname";
        private const string PARAMETERKOMMENTAR = "kommentar";
        private const string PARAMETERNAMEEINRICHTUNG = "user";
        /// <summary>
        /// Progress value restored after every upload attempt, whether it succeeded or failed.
        /// </summary>
        private const int STANDARDWERTFORTSCHRITT = 0;

        private string _pfadExportdatei;

        private readonly Diction _diction;

        private ProxyEinstellungen _einstellungenProxy;
        private string _kommentarFuerUpload = string.Empty;
        private int _fortschrittUpload;
        /// <summary>
        /// Starts true, is set false when an upload begins and is set back to true when it ends.
        /// </summary>
        private bool _uploadNichtGestartet = true;
        private bool _uploadErfolgreich;

        private RelayCommand _kommandoBearbeiteEinstellungen;
        private RelayCommand _kommandoExportDateiHochladen;

        public string kommentarFuerUpload
        {
            get => _kommentarFuerUpload;
            set
            {
                _kommentarFuerUpload = value;
                HinweisEigenschaftGeaendert(nameof(kommentarFuerUpload));
            }
        }

        public ProxyEinstellungen einstellungenProxy
        {
            get => _einstellungenProxy;
            set
            {
                _einstellungenProxy = value;
                HinweisEigenschaftGeaendert(nameof(einstellungenProxy));
            }
        }

        public int fortschrittUpload
        {
            get => _fortschrittUpload;
            set
            {
                _fortschrittUpload = value;
                HinweisEigenschaftGeaendert(nameof(fortschrittUpload));
            }
        }

        public bool uploadNichtGestartet
        {
            get => _uploadNichtGestartet;
            set
            {
                _uploadNichtGestartet = value;
                HinweisEigenschaftGeaendert(nameof(uploadNichtGestartet));
            }
        }

        /// <summary>
        /// Becomes true only when starteDateiTransferAsync returns a non-empty string; the setter
        /// is private and, unlike the other properties, raises no change notification.
        /// </summary>
        public bool UploadErfolgreich 
        { 
            get => _uploadErfolgreich; 
            private set => _uploadErfolgreich = value; 
        }

        /// <summary>
        /// The endpoint depends on istSWEETZentrum from the base class and is evaluated again on
        /// each read.
        /// </summary>
        public string UrlUpload => istSWEETZentrum ? "https://upload-sweet.example/cgi-bin/sweet_upload.pl" : "https://upload-dpv.example/cgi-bin/dpv_upload.pl";

        #endregion

        /// <summary>
        /// Only the path is stored here; the file's bytes are read when the upload starts.
        /// Diction.ladeDaten supplies the institution name that is sent with the upload.
        /// </summary>
        public VmExportBenchmarkingUpload(string pfadExportdatei)
        {
            einstellungenProxy = ProxyEinstellungen.ladeProxyEinstellungen();
            _pfadExportdatei = pfadExportdatei;

            _diction = Diction.ladeDaten(false);
        }

        #region Kommandos

        public RelayCommand kommandoBearbeiteEinstellungen
        {
            get
            {
                // Created on first access and then reused, so every binding gets the same command
                // instance.
                if (_kommandoBearbeiteEinstellungen == null) _kommandoBearbeiteEinstellungen = new RelayCommand(bearbeiteEinstellungenProxy);
                return _kommandoBearbeiteEinstellungen;
            }
        }

        public RelayCommand KommandoExportDateiHochladen
        {
            get
            {
                // The second delegate is the can-execute check, which keeps the command disabled
                // while the proxy settings hold no e-mail address.
                if (_kommandoExportDateiHochladen == null) _kommandoExportDateiHochladen = new RelayCommand(uebermittleExportdateiAsync, kannExportdateiHochgeladenWerden);
                return _kommandoExportDateiHochladen;
            }
        }
        #endregion

        #region Routinen

        /// <summary>
        /// Opens the proxy dialog modally on a view model that receives the current settings; the
        /// returned settings are adopted only when the dialog result is true, so a null or false
        /// result keeps the old ones.
        /// </summary>
        private void bearbeiteEinstellungenProxy()
        {
            FnstrAngabenProxy fenster = new FnstrAngabenProxy();

            VmAngabenProxyUebermittlung vm = new VmAngabenProxyUebermittlung(einstellungenProxy);
            fenster.DataContext = vm;

            fenster.ShowDialog();

            if (vm.dialogErgebnis != null) if ((bool)vm.dialogErgebnis) einstellungenProxy = vm.einstellungenProxy;
        }

        /// <summary>
        /// The check is delegated to the proxy settings; if it fails, uebermittleExportdateiAsync
        /// returns before changing any state.
        /// </summary>
        private bool ValidiereEMailAdresse()
        {
            return einstellungenProxy.PruefeEMailadresse();
        }

        /// <summary>
        /// Reads the whole file, builds the four text parameters, starts the transfer and awaits
        /// it. An empty result string counts as failure and any other string as success.
        /// </summary>
        private async void uebermittleExportdateiAsync()
        {
            if (!ValidiereEMailAdresse()) return;
            
            uploadNichtGestartet = false;
            verschiebeFokus();

            // The complete file is held in a MemoryStream, so memory use grows with the export
            // size.
            MemoryStream datenstromZipDatei = new MemoryStream(File.ReadAllBytes(_pfadExportdatei));
            string dateiname = Path.GetFileName(_pfadExportdatei);

            // Each tuple pairs a content with its field name; the file name is sent here and again
            // alongside the file content.
            List<(HttpContent Content, string Parameter)> parameter = new List<(HttpContent Content, string Parameter)>()
            {
                (new StringContent(einstellungenProxy.emailAdresse), PARAMETEREMAILABSENDER),
                (new StringContent(kommentarFuerUpload), PARAMETERKOMMENTAR),
                (new StringContent(_diction.klinikName), PARAMETERNAMEEINRICHTUNG),
                (new StringContent(dateiname), PARAMETERDATEINAMEEXPORTDATEI),
            };

            DateiTransferHttp dateiTransferHttp = new DateiTransferHttp(new Uri(UrlUpload), parameter, new StreamContent(datenstromZipDatei),
                PARAMETERNAMEEXPORTDATEI, dateiname, _einstellungenProxy.erstelleProxy());

            // Subscribed before the transfer starts, so progress from the first bytes onward
            // reaches fortschrittUpload.
            dateiTransferHttp.fortschrittUploadGeaendert += dateiTransferHttp_FortschrittUploadGeaendert;

            // For example, an empty returned string shows the failure message and leaves
            // UploadErfolgreich false.
            if (await dateiTransferHttp.starteDateiTransferAsync() == string.Empty)
            {
                MeldungFehler.meldung(QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbMeldungExportBenchmarkingUploadFehlgeschlagen"));
            }
            else
            {
                UploadErfolgreich = true;

                MeldungInformation.meldung(QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbMeldungExportBenchmarkingUploadErfolgreich"));
            }

            // Cleanup and reset run after either outcome, and dialogErgebnis is set to true in
            // both cases.
            datenstromZipDatei.Close();
            fortschrittUpload = STANDARDWERTFORTSCHRITT;
            uploadNichtGestartet = true;

            dialogErgebnis = true;
        }

        private void dateiTransferHttp_FortschrittUploadGeaendert(object sender, System.Net.Http.Handlers.HttpProgressEventArgs e)
        {
            // Copies the percentage from the HTTP progress handler; for example, 50 of 200 bytes
            // sent gives 25.
            fortschrittUpload = e.ProgressPercentage;
        }

        /// <summary>
        /// Checks only that an address is present; its format is checked by ValidiereEMailAdresse
        /// when the command runs.
        /// </summary>
        private bool kannExportdateiHochgeladenWerden()
        {
            if (string.IsNullOrWhiteSpace(einstellungenProxy.emailAdresse))
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
