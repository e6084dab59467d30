/*
 * Holds one failed-login record: the application user name, the Windows user name, the PC name and
 * the time. Instances are filled by data-contract deserialization under the XML alias, and the
 * class adds no logic beyond plain field access. It offers two static operations: LadeDaten builds
 * a DBF data container for the table named in the language files, sorted on the "zeitpnkt" member,
 * and returns the loaded list. LoescheAlteFehlanmeldungen asks the server to purge old entries
 * through a remote procedure call.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Proxy;

namespace QuaroVio.Daten.Datenstrukturen.SonstigeDaten
{
    /// <summary>
    /// The contract name equals BEZEICHNUNGXMLALIAS, which LadeDaten passes as the XML data
    /// contract used to map the loaded rows onto this class.
    /// </summary>
    [DataContract(Name = "vfppatzahl", Namespace = "")]
    public class LoginFehler : BasisEingabe
    {
        #region Konstanten
        public const string _bezeichnungTabelle = "loginerr";
        public const string BEZEICHNUNGXMLALIAS = "vfppatzahl";
        #endregion

        #region Felder
        private string _nameBenutzerDPV;
        private string _nameBenutzerWindows;
        private string _pcName;
        private DateTime _zeitpunktFehlanmeldung;
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Benutzername in QuaroVio
        /// </summary>
        [DataMember(Name = "dpv_ben")]
        public string NameBenutzerDPV
        {
            get { return _nameBenutzerDPV; }
            set { _nameBenutzerDPV = value; }
        }

        /// <summary>
        /// Benutzername in Windows
        /// </summary>
        [DataMember(Name = "win_ben")]
        public string NameBenutzerWindows
        {
            get { return _nameBenutzerWindows; }
            set { _nameBenutzerWindows = value; }
        }

        /// <summary>
        /// PC-Name
        /// </summary>
        [DataMember(Name = "pc_name")]
        public string PCName
        {
            get { return _pcName; }
            set { _pcName = value; }
        }

        /// <summary>
        /// Zeitpunkt des letzten Fehlanmeldung
        /// </summary>
        [DataMember(Name = "zeitpnkt")]
        public DateTime ZeitpunktFehlanmeldung
        {
            get { return _zeitpunktFehlanmeldung; }
            set { _zeitpunktFehlanmeldung = value; }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// lädt die Datensätze der Fehlanmeldungen, sortiert nach Zeitpunkt
        /// </summary>
        /// <returns>Eine Liste, die alle abgelegten Fehlanmeldungen enthält</returns>
        public static LoginFehlerListe LadeDaten()
        {
            // The table name is resolved from the language files under the key
            // "tblSystemAnmeldeFehler". The sort field equals the DataMember name of
            // ZeitpunktFehlanmeldung, so records come back ordered by the time of the failed
            // login.
            var loginatt = new DatenbehaelterDBF<LoginFehlerListe, LoginFehler>()
            {
                vfpFunktion = "datenzugriff",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = SprachDateien.ladeZeichenKetten("tblSystemAnmeldeFehler"),
                sortierFeld = "zeitpnkt"
            };

            return loginatt.ladeListe();
        }

        /// <summary>
        /// Methode löscht alle Fehlanmeldungen, die nach einem halben Jahr noch in der Datenbank verblieben sind.
        /// </summary>
        public static void LoescheAlteFehlanmeldungen()
        {
            // 182.5 is the half-year limit from the summary expressed in days (365 / 2). The
            // remaining eight procedure arguments are passed as null.
            ServerStatisch.funktionenClient.rufeProzedurAuf("loginproto", "loeschelogeintraege", 182.5, null, null, null, null, null, null, null, null);
        }

        #endregion
    }
}
