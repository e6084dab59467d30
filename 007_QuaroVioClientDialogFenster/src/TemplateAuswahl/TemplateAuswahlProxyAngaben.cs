using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.TemplateAuswahl
{
    /// <summary>
    /// Klasse für die Template Auswahl 
    /// </summary>
    public class TemplateAuswahlProxyAngaben : DataTemplateSelector
    {
        #region private Variablen

        /// <summary>
        /// Template für Proxyverbindung
        /// </summary>
        private DataTemplate _vorlageProxyEinstellungen;

        /// <summary>
        /// Template für die Anzeige der übermittelten Benutzerdaten für die Proxyserververbindung
        /// </summary>
        private DataTemplate _vorlageProxyUebermittlung;

        #endregion

        #region public Eigenschaften

        /// <summary>
        /// Template für die Anzeige zur Eingabe der Angaben für die Proxyserververbindung
        /// </summary>
        public DataTemplate VorlageProxyEinstellungen
        {
            get { return _vorlageProxyEinstellungen; }
            set { _vorlageProxyEinstellungen = value; }
        }

        /// <summary>
        /// Template für die Anzeige der übermittelten Benutzerdaten für die Proxyserververbindung
        /// </summary>
        public DataTemplate VorlageProxyUebermittlung
        {
            get { return _vorlageProxyUebermittlung; }
            set { _vorlageProxyUebermittlung = value; }
        }

        #endregion

        #region geerbte Methoden

        /// <summary>
        /// Liefert die Templates für die Anzeige der Eingaben und/oder Übermittlen der Benutzerangaben für die Proxyauthentifikation
        /// </summary>
        /// <param name="item">Die Anzeige der Anmeldung der Benutzerangaben für die Proxyverbindung</param>
        /// <param name="container">Der Container</param>
        /// <returns>Gibt das passende Template für die Anzeige der Benutzerangaben für die Proxyauthentifikation zurück</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var angabenProxy = item as VmAngabenProxyBasis;
            if(angabenProxy != null)
            {
                // Any value besides the two listed falls through and returns null.
                switch(angabenProxy.ArtAnzeige)
                {
                    case AuflistungenProxy.AnzeigeProxyEinstellungen.Einstellungen:
                        return VorlageProxyEinstellungen;

                    case AuflistungenProxy.AnzeigeProxyEinstellungen.Datenuebermittlung:
                        return VorlageProxyUebermittlung;
                }
            }

            return null;
        }

        #endregion
    }
}
