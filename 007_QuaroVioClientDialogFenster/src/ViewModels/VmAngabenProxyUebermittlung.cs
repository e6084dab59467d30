using static QuaroVio.Allgemein.Auflistungen.AuflistungenProxy;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Formularlogik des Fensters zur Angabe der Proxy-Einstellungen für die Übermittlung
    /// </summary>
    public class VmAngabenProxyUebermittlung : VmAngabenProxyBasis
    {
        #region Felder
        private RelayCommand _kommandoUebernahmeOhneSpeichern;
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Kommando zum Erfassen der Proxy-Einstellung
        /// </summary>
        public RelayCommand kommandoUebernahmeOhneSpeichern
        {
            get
            {
                if (_kommandoUebernahmeOhneSpeichern == null)
                {
                    _kommandoUebernahmeOhneSpeichern = new RelayCommand(uebernahmeOhneSpeichern);
                }
                return _kommandoUebernahmeOhneSpeichern;
            }
        }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse VmAngabenProxyUebermittlung
        /// </summary>
        /// <param name="proxyEinstellungen">Übergabe der Felder</param>
        public VmAngabenProxyUebermittlung(ProxyEinstellungen proxyEinstellungen) : base(AnzeigeProxyEinstellungen.Datenuebermittlung)
        {
            // Runs after the base constructor has been called with the transmission mode, so
            // anything the base sets up there sees no einstellungenProxy yet.
            einstellungenProxy = proxyEinstellungen;
        }
        #endregion

        #region Methoden
        /// <summary>
        /// verarbeitet das Kommando zur Initialisierung der Eigenschaft 'dialogErgebnis' an die Klasse ohne Speicherung
        /// der Einstellungsdateien
        /// </summary>
        private void uebernahmeOhneSpeichern()
        {
            // false keeps the settings files unsaved; the values are only passed on for this
            // transmission.
            uebernehmeProxyEinstellungen(false);
        }

        /// <summary>
        /// prüft die Benutzeingaben und weitere Anforderungen, die das System voraussetzt 
        /// </summary>
        /// <returns>wahr, wenn alle Vorausssetzungen für eine Nutzung erfüllt sind, andernfalls falsch</returns>
        protected override bool PruefeEingaben()
        {
            // The e-mail address is the only check done for this mode.
            return einstellungenProxy.PruefeEMailadresse();
        }

        /// <summary>
        /// meldet die Anzeige der Eingabefelder für die Definition der E-Mail-Adresse rück
        /// </summary>
        public override Visibility SichtbarkeitEMailAdresse
        {
            get
            {
                // Always visible in this mode, which matches PruefeEingaben, since that requires
                // the e-mail address.
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// meldet den Wörterbuchschlüssel des ersten Hinweissatzes rück
        /// </summary>
        public override string HinweisErsterSatzWoerterbuch
        {
            get
            {
                // Dictionary key resolved through the language files; it must exist there under
                // exactly this name.
                return "wbProxyeinstellungenHinweisFuerUebermittlung";
            }
        }

        /// <summary>
        /// meldet den Wörterbuchschlüssel des Zusatzhinweises rück
        /// </summary>
        public override string HinweisZusatzWoerterbuch
        {
            get
            {
                return "wbProxyeinstellungenHinweisZusatzUebermittlung";
            }
        }
        #endregion
    }
}
