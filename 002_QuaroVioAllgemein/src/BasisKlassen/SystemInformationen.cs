using System;
using System.Reflection;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

namespace QuaroVio.Allgemein.BasisKlassen
{
    public class SystemInformationen
    {
        private Assembly _clientAssembly;
        /// <summary>
        /// Null until assigned. The comparison methods dereference it, while the formatting
        /// properties give an empty string for null.
        /// </summary>
        private Version _serverVersion;
        public Version serverVersion
        {
            get { return _serverVersion; }
            set { _serverVersion = value; }
        }

        public string VersionServer
        {
            get { return ermittleVersion(serverVersion); }
        }
        public string VersionServerDateinamen
        {
            get { return ermittleVersionDateinamen(serverVersion); }
        }
        public string clientVersion
        {
            get { return ermittleVersion(_clientAssembly.GetName().Version); }
        }
        public string clientCopyright
        {
            get
            {
                object[] attributes = _clientAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return String.Empty;
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }
        public string clientCopyrightInfo
        {
            get { return clientCopyright + ", " + SprachDateien.ladeZeichenKetten("wbDravaTor"); }
        }

        public SystemInformationen(Assembly assemblyClient)
        {
            _clientAssembly = assemblyClient;
        }
        private string ermittleVersion(Version vers)
        {
            return erstelleZeichenketteVersion(vers, ".");
        }

        private string ermittleVersionDateinamen(Version vers)
        {
            return erstelleZeichenketteVersion(vers, "");
        }

        /// <summary>
        /// Formats as major, two-digit minor and three-digit build, dropping the revision. Version
        /// 3.5.12 gives "3.05.012" with a dot and "305012" without one.
        /// </summary>
        private string erstelleZeichenketteVersion(Version vers, string trennzeichen)
        {
            string zeichenkette = string.Empty;
            if (vers != null)
            {
                zeichenkette = vers.Major.ToString() + trennzeichen
                               + vers.Minor.ToString("00") + trennzeichen
                               + vers.Build.ToString("000");
            }
            return zeichenkette;
        }
       
        public bool sindVersionsnummernIdentisch()
        {
            string kuerzelKomp1 = "";
            string kuerzelKomp2 = "";
            // CompareTo yields -1, 0 or 1 and includes the revision, so versions differing only
            // there count as a conflict although their shown strings match. A result of -1 means
            // the server version is lower.
            switch (serverVersion.CompareTo(_clientAssembly.GetName().Version))
            {
                case 0: return true;
                case -1:
                    kuerzelKomp1 = "wbServer";
                    kuerzelKomp2 = "wbClient";
                    break;
                case 1:
                    kuerzelKomp1 = "wbClient";
                    kuerzelKomp2 = "wbServer";
                    break;
            }
            // Shows a stop message with both versions and the localized side names, the lower side
            // first, then reports false.
            string ueberschrift = SprachDateien.ladeZeichenKetten("wbVersionskonflikt");
            MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungVersionskonflikt"
                , clientVersion, VersionServer, SprachDateien.ladeZeichenKetten(kuerzelKomp1),
                SprachDateien.ladeZeichenKetten(kuerzelKomp2)), ueberschrift);
            return false;
        }

        public bool istServerVersionKleiner(string strVersion)
        {
            return vergleicheVersionen(strVersion) == -1;
        }

        public bool istVersionGleich(string strVersion)
        {
            return vergleicheVersionen(strVersion) == 0;
        }

        /// <summary>
        /// new Version throws on malformed text. A two-part string has an undefined build that
        /// compares lower, so server 3.5.0 against "3.5" gives 1.
        /// </summary>
        private int vergleicheVersionen(string strVersion)
        {
            Version vers = new Version(strVersion);
            return serverVersion.CompareTo(vers);
        }
        /// <summary>
        /// Application.Current exists only inside a WPF application, so its presence selects the
        /// client path.
        /// </summary>
        public static string holeVersionsnummer()
        {
            if (Application.Current != null)
            {
                return holeClientVersion();
            }
            return holeServerVersion();
        }

        public static string holeClientVersion()
        {
            string version = "";
            if (Application.Current == null)
            {
                return version;
            }
            // The cast throws if another type is stored under this key, and a missing entry gives
            // an empty string.
            SystemInformationen system = (SystemInformationen) Application.Current.Properties[
                AuflistungenAllgemein.eigenschaftenApplication.programmInformationen];
            if (system != null)
            {
                version = system.clientVersion;
            }
            return version;
        }


        public static string holeServerVersion()
        {
            string version = "";
            // The instance wraps this library's assembly only to reuse the formatting. The result
            // is empty when the server assembly cannot be loaded.
            SystemInformationen system = new SystemInformationen(Assembly.GetExecutingAssembly());
            system.serverVersion = holeVersionServer();
            if (system != null && system.serverVersion != null)
            {
                version = system.VersionServer;
            }
            return version;
        }
        public static Version holeVersionServer()
        {
            Version versionServer = null;
            try
            {
                // Loads by simple name into the reflection-only context, so none of its code runs.
                // Any failure is swallowed and null returned.
                Assembly assembly = Assembly.ReflectionOnlyLoad("QuaroVio.Server");
                versionServer = assembly.GetName().Version;
            }
            catch (Exception)
            { }
            return versionServer;
        }
    }
}
