/*
 * Configures the shared proxy dialog base for its settings mode by passing the Einstellungen
 * display kind. It supplies the two dictionary keys for the hint text and hides the e-mail address
 * field. It also loads the stored proxy settings into einstellungenProxy. PruefeEingaben returns
 * true unconditionally, so no check in this class holds back confirming the dialog.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenProxy;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// ViewModel für die Anzeige und Erfassung der benutzerdefinierten Proxyeinstellungen.
    /// </summary>
    public class VmAngabenProxyEinstellungen : VmAngabenProxyBasis
    {
        #region Eigenschaften

        public override string HinweisErsterSatzWoerterbuch => "wbProxyeinstellungenHinweisFuerEinstellungen";

        public override string HinweisZusatzWoerterbuch => "wbProxyeinstellungenHinweisZusatzEinstellungen";

        public override Visibility SichtbarkeitEMailAdresse => Visibility.Collapsed;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Konstruktor für die Anzeige und Erfassung der benutzerdefinierten Proxyeinstellungen.
        /// </summary>
        public VmAngabenProxyEinstellungen() : base(AnzeigeProxyEinstellungen.Einstellungen)
        {
            this.einstellungenProxy = ProxyEinstellungen.ladeProxyEinstellungen();
        }

        #endregion

        #region Methoden

        protected override bool PruefeEingaben()
        {
            return true;
        }

        #endregion
    }
}
