/*
 * Reads short text answers from update-server scripts, builds the download address of the setup
 * file and checks whether the internet can be reached. The istSweetZentrum flag chooses between
 * two server sets. A failed read yields an empty string rather than an exception.
 */
using System.IO;
using System.Net;

namespace QuaroVio.Allgemein.Funktionen.NetzwerkKommunikation
{
    public class KommunikationDPVHomepage
    {

        public const string DPVAENDERUNGSDOKUMENTATION = "Neuerungen-und-Weiterentwicklungen.pdf";
        public const string DPVINSTALLATIONSANLEITUNG = "DPV-Installationsanleitung.pdf";
        public const string DPVINSTALLATIONSANLEITUNGSWEET = "InstallationDPVForSWEET.pdf";

        private const string DPVVERSIONPHP = "version.php";
        private const string DPVDATEINAMESETUPPHP = "dateiname.php";



        public static string HoleDPVVersionHomepage(bool istSweetZentrum)
        {
            return HoleInformationHomepage(DPVVERSIONPHP, istSweetZentrum);
        }

        /// <summary>
        /// In the non-zentrum case the download prefix differs from the folder queried for the file
        /// name. If the query fails, only the prefix is returned.
        /// </summary>
        public static string HoleDateinameSetupDatei(bool istSweetZentrum)
        {
            // ergänzt um den Pfadnamen Prg
            return (istSweetZentrum? "https://zentrum.updates.example/prg/" : "https://portal.updates.example/static/Dokumente/DPV/prg/" )
                 + HoleInformationHomepage(DPVDATEINAMESETUPPHP, istSweetZentrum);

        }

        private static string HoleInformationHomepage(string namePhpDatei, bool istSweetZentrum)
        {
            string textHomePage = string.Empty;

            try
            {
                string adresseDatei = istSweetZentrum ? "https://zentrum.updates.example/prg/" : "https://portal.updates.example/dpv/dpv7/";
                // Sets the process-wide protocol choice, so it also affects every later connection
                // in the process that relies on ServicePointManager.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                WebClient client = new WebClient();
                using (Stream stream = client.OpenRead(adresseDatei + namePhpDatei))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        // The body is returned unchanged, including any trailing whitespace. Only
                        // WebException is swallowed; other errors propagate.
                        textHomePage = reader.ReadToEnd();
                    }
                }
            }
            catch (WebException) { }

            return textHomePage;
        }

        public static bool PruefeVerbindungInternet(WebProxy webProxy)
        {

            System.Collections.Generic.List<string> internetSeiten = new System.Collections.Generic.List<string>(2);
            internetSeiten.Add("https://portal.updates.example/dpv/dpv7/version.php");
            internetSeiten.Add("https://www.google.com/");

            // Sites are tried in order, and the first one answering 200 OK returns true. Any
            // exception or other status counts as unreachable, and each attempt is limited by the
            // 5000 ms timeout.
            foreach (string url in internetSeiten)
            {
                bool vorhanden;
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Proxy = webProxy;

                    request.Timeout = 5000;
                    // The current user's default credentials are sent if a site asks for
                    // authentication.
                    request.Credentials = CredentialCache.DefaultNetworkCredentials;
                    using (var response = (HttpWebResponse)request.GetResponse())
                    {
                        vorhanden = response.StatusCode == HttpStatusCode.OK;
                    }
                }
                catch (System.Exception)
                {
                    vorhanden = false;
                }
                if (vorhanden)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
