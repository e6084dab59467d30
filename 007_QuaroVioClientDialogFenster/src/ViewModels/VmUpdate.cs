/*
 * Dialog view model for the update notice. Each link property picks one of two targets depending
 * on istSWEETZentrum from the base class. The visibility properties decide whether the download
 * and the change document are shown. The download's visibility depends on comparing the server
 * version with the version published on the homepage.
 */
using System.Windows;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Allgemein;
using QuaroVio.Allgemein.Funktionen.NetzwerkKommunikation;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmUpdate : VmDialogFensterBasis
    {
        public string urlLinkDPVSoftware
        {
            get
            {
                if (istSWEETZentrum)
                    return "https://zentrum.example/software.php";

                return "https://hersteller.example/projekte/DPV/update";
            }
        }

        public string urlLinkDPVDownload
        {
            get
            {
                // The setup file address comes from KommunikationDPVHomepage and is likewise
                // chosen by istSWEETZentrum.
                return KommunikationDPVHomepage.HoleDateinameSetupDatei(istSWEETZentrum);
            }
        }

        public string urlLinkAenderungsdokumentation
        {
            get
            {
                // Stays empty for the centre variant, and sichtbarkeitAenderungsdokumentation
                // collapses the matching element in exactly that case.
                string _linkAenderungsdokumentation = string.Empty;

                if (!istSWEETZentrum)
                    _linkAenderungsdokumentation = "https://hersteller.example/static/Dokumente/DPV/Neuerungen-und-Weiterentwicklungen.pdf";

                return _linkAenderungsdokumentation;
            }
        }

        public string urlLinkDPVInstallationsanleitung
        {
            get
            {
                if (istSWEETZentrum)
                    return "https://zentrum.example/documents/InstallationDPVForZentrum.pdf";

                return "https://hersteller.example/static/Dokumente/DPV/DPV-Installationsanleitung.pdf";
            }
        }

        public Visibility sichtbarkeitDownloadSetup
        {
            get
            {
                // Runs the version check on every read of this property, so each read makes a new
                // request for the homepage version.
                if (pruefeAktuellereVersionVerfuegbar())
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
        }

        public Visibility sichtbarkeitAenderungsdokumentation
        {
            get
            {
                if (istSWEETZentrum)
                    return Visibility.Collapsed;

                return Visibility.Visible;
            }
        }

        public VmUpdate() : base() { }

        /// <summary>
        /// Prüft ob auf der Homepage eine neuere DPV-Version als die Serverversion verfügbar ist.
        /// </summary>
        /// <returns> Der Rückgabewert ist TRUE wenn die Homepage-DPV-Version verfügbar und neuer als die Serverversion ist.</returns>
        private bool pruefeAktuellereVersionVerfuegbar()
        {
            // Reads the program information stored in the application properties. The cast expects
            // a SystemInformationen object under that key.
            SystemInformationen sysInfo = (SystemInformationen)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.programmInformationen];
            string webVersion = KommunikationDPVHomepage.HoleDPVVersionHomepage(istSWEETZentrum);

            // A null or empty version means none could be determined, and the download is then
            // hidden rather than offered.
            if (string.IsNullOrEmpty(webVersion))
                return false;

            return sysInfo.istServerVersionKleiner(webVersion);
        }
    }
}
