/*
 * View model for a dialog that downloads the client installer in the background as soon as it is
 * constructed, then either starts the update or shows a download warning. The constructor wires
 * both BackgroundWorker handlers and creates the UpdateClient before calling RunWorkerAsync,
 * because DoWork uses that instance. When the worker finishes, the completed handler checks for
 * the installer file. It either sets the dialog result from the update start or swaps the download
 * indicator for the warning.
 */
using System;
using System.ComponentModel;
using QuaroVio.Proxy.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.DialogFenster.BasisKlassen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmClientUpdate : VmDialogFensterBasis
    {
        readonly BackgroundWorker _hintergrundArbeiterUpdateLaden;

        UpdateClient _updateClient;
        string _nachrichtUpdate;

        public string nachrichtUpdate
        {
            get { return _nachrichtUpdate; }
            set 
            { 
                _nachrichtUpdate = value; 
                HinweisEigenschaftGeaendert();
            }
        }

        System.Windows.Visibility _sichtbarkeitDownload;
        public System.Windows.Visibility sichtbarkeitDownload
        {
            get { return _sichtbarkeitDownload; }
            set
            {
                _sichtbarkeitDownload = value;
                HinweisEigenschaftGeaendert();
            }
        }

        System.Windows.Visibility _sichtbarkeitWarnungDownload = System.Windows.Visibility.Collapsed;
        public System.Windows.Visibility sichtbarkeitWarnungDownload
        {
            get { return _sichtbarkeitWarnungDownload; }
            set
            {
                _sichtbarkeitWarnungDownload = value;
                HinweisEigenschaftGeaendert();
            }
        }

        public VmClientUpdate(Version versionServer) : base()
        {
            // Exceptions thrown in DoWork are caught by the BackgroundWorker and passed in
            // e.Error; the completed handler does not read them and only checks whether the file
            // is present.
            _hintergrundArbeiterUpdateLaden = new BackgroundWorker();
            _hintergrundArbeiterUpdateLaden.DoWork += _hintergrundArbeiterUpdateLaden_DoWork;
            _hintergrundArbeiterUpdateLaden.RunWorkerCompleted += _hintergrundArbeiterUpdateLaden_RunWorkerCompleted;
            
            nachrichtUpdate = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungUpdateClientNotwendig", versionServer);
            
            _updateClient = new UpdateClient();
            sichtbarkeitDownload = System.Windows.Visibility.Visible;

            // Starts the download last, once the message, visibility and update client are all
            // set.
            _hintergrundArbeiterUpdateLaden.RunWorkerAsync();
        }

        private void _hintergrundArbeiterUpdateLaden_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork ends, whether it succeeded or failed, so the presence of the
            // installer file decides between the two outcomes.
            if (_updateClient.installationsdateiDa())
            {
                // The dialog result is whatever starting the update through the pipe returns.
                dialogErgebnis = _updateClient.starteUpdateUeberPipe();
            }
            else
            {
                sichtbarkeitDownload = System.Windows.Visibility.Collapsed;
                sichtbarkeitWarnungDownload = System.Windows.Visibility.Visible;
            }
            
        }

        private void _hintergrundArbeiterUpdateLaden_DoWork(object sender, DoWorkEventArgs e)
        {
            _updateClient.ladeInstallationsDatei();
        }
    }
}
