/*
 * Holds proxy and e-mail settings that are loaded and saved through the BasisRegistry base
 * (ladeDaten, speichereDaten), with every stored member marked as encrypted. The validation
 * methods show a warning and return false when a check fails. erstelleProxy builds a WebProxy from
 * the address, the port and optional credentials, and returns null when the settings are
 * incomplete or the build fails.
 */
using System;
using System.Net;
using System.Windows;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    public class ProxyEinstellungen : BasisRegistry
    {
        private string _adresseProxy;
        private int _portProxy;
        private string _benutzernameProxy;
        private string _passwortProxy;
        private string _emailAdresse;

        [DataMemberAttribute(Name = "proxy")]
        [IstVerschluesseltAttribute]
        public String adresseProxy
        {
            get
            {
                return _adresseProxy;
            }
            set
            {
                _adresseProxy = value;
            }
        }

        /// <summary>
        /// Stored form of the port, converted both ways with Umrechner; the int property PortProxy
        /// is what the code reads.
        /// </summary>
        [DataMemberAttribute(Name = "proxyport")]
        [IstVerschluesseltAttribute]
        public String PortProxySrl
        {
            get
            {
                return Umrechner.intToString(PortProxy, false);
            } set
            {
                PortProxy=Umrechner.stringToInt(value);
            }
        }

        public int PortProxy
        {
            get
            {
                return _portProxy;
            }
            set
            {
                _portProxy = value;
                HinweisEigenschaftGeaendert("PortProxy");
            }
        }

        [DataMemberAttribute(Name = "proxyuser")]
        [IstVerschluesseltAttribute]
        public String benutzernameProxy
        {
            get
            {
                return _benutzernameProxy;
            }
            set
            {
                _benutzernameProxy = value;
            }
        }

        [DataMemberAttribute(Name = "proxypassw")]
        [IstVerschluesseltAttribute]
        public String passwortProxy
        {
            get
            {
                return _passwortProxy;
            }
            set
            {
                _passwortProxy = value;
                HinweisEigenschaftGeaendert("passwortProxy");
            }
        }

        [DataMemberAttribute(Name = "klinmail")]
        [IstVerschluesseltAttribute]
        public String emailAdresse
        {
            get
            {
                return _emailAdresse;
            }
            set
            {
                _emailAdresse = value;
                HinweisEigenschaftGeaendert("emailAdresse");
            }
        }

        public String zeichenketteUri
        {
            get {
                return "";
            }
        }

        /// <summary>
        /// True only when the address is not blank and the port is above 0; erstelleProxy needs
        /// this before it builds anything.
        /// </summary>
        public Boolean SindAngabenProxyBefuellt
        {
            get
            {
                return !String.IsNullOrWhiteSpace(adresseProxy) && (PortProxy > 0);
            }
        }

        /// <summary>
        /// Fails only when an address is given but the port is 0; with no address at all the
        /// settings count as valid.
        /// </summary>
        public Boolean ValidiereProxyeinstellungen()
        {
            if (!String.IsNullOrWhiteSpace(adresseProxy) && (PortProxy == 0))
            {
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungProxyUnvollständig"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// An empty address is accepted. Otherwise the address must pass EmailAddressAttribute and
        /// must not end with one particular domain, and each failure shows its own warning before
        /// returning false.
        /// </summary>
        public Boolean PruefeEMailadresse()
        {
            if (!String.IsNullOrWhiteSpace(emailAdresse))
            {
                if (!ValidiereEMailAdresse())
                {
                    MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungEMailAdresseNichtValide"));
                    return false;
                }
                else if (emailAdresse.EndsWith("@university.example"))
                {
                    MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungEMailAdresseDravaTor"));
                    return false;
                }
            }
            return true;
        }

        public Boolean ValidiereEMailAdresse()
        {
            EmailAddressAttribute email = new EmailAddressAttribute();
            return email.IsValid(emailAdresse);
        }


        /// <summary>
        /// Returns null right away when the settings are incomplete. Any exception is reported to
        /// both error handlers and also leads to null, so callers must handle a missing proxy.
        /// </summary>
        public WebProxy erstelleProxy()
        {
            if (!SindAngabenProxyBefuellt)
            {
                return null;
            }
            try
            {
                Uri proxyAdresse=ErstelleURIProxyAdresse();
                NetworkCredential networkCredential = erstelleBenurterdatenFuerNetzwerk();
                WebProxy webProxy = new WebProxy
                {
                    Address = proxyAdresse,
                    BypassProxyOnLocal = false,
                    UseDefaultCredentials = false,
                    Credentials = networkCredential
                };
                return webProxy;
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                BenachrichtigungFehler.meldung(ex);
            }
            return null;
        }

        private Uri ErstelleURIProxyAdresse()
        {
            Uri adresse=null;
            String uriString=adresseProxy+":"+PortProxySrl;
            if (!adresseProxy.StartsWith("http"))
            {
                uriString = "http://" + uriString;
            }
            try
            {
                adresse = new Uri(uriString);
            }
            catch (UriFormatException ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                MeldungFehler.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerUriFormat", uriString),SprachDateien.ladeZeichenKetten("wbUriUngueltig"));
            }
            return adresse;
        }

        /// <summary>
        /// Checks the backing field for a username; when it is blank, no credentials object is
        /// built and null is returned.
        /// </summary>
        private NetworkCredential erstelleBenurterdatenFuerNetzwerk()
        {
            if (String.IsNullOrWhiteSpace(_benutzernameProxy))
            {
                return null;
            }
            NetworkCredential benutzerDatenNetzwerk = new NetworkCredential
            {
                UserName = benutzernameProxy,
                Password = passwortProxy
            };
            return benutzerDatenNetzwerk;
        }

        /// <summary>
        /// Creates a fresh instance and fills it from the stored settings.
        /// </summary>
        public static ProxyEinstellungen ladeProxyEinstellungen()
        {
            ProxyEinstellungen proxyEinstellungen = new ProxyEinstellungen();
            proxyEinstellungen.ladeDaten();
            return proxyEinstellungen;
        }

        /// <summary>
        /// A null argument is ignored and nothing is saved.
        /// </summary>
        public static void speichereProxyEinstellungen(ProxyEinstellungen proxyEinstellungen)
        {
            if (proxyEinstellungen != null)
            {
                proxyEinstellungen.speichereDaten();
            }
        }
    }
}
