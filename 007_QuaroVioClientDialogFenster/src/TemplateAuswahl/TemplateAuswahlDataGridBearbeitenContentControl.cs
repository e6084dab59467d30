using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Client.DialogFenster.ViewModels.Transfer;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.TemplateAuswahl
{
    /// <summary>
    /// Klasse zum Bereitstellen des Contentcontrols mit der DataGrid Bearbeitung
    /// </summary>
    public class TemplateAuswahlDataGridBearbeitenContentControl : DataTemplateSelector
    {
        #region private Variablen

        /// <summary>
        /// Die Xaml Definition des Contentcontrols für Anwenderverwaltung
        /// </summary>
        private DataTemplate _vorlageContentControlAnwender;
        /// <summary>
        /// Die Xaml Definition des Contentcontrols für den Normalbereich HbA1c
        /// </summary>
        private DataTemplate _vorlageContentControlNormalbereichHbA1c;
        /// <summary>
        /// Die Xaml Definition des Contentcontrols für Transfer Empfänger
        /// </summary>
        private DataTemplate _vorlageContentControlTransferEmpfaenger;
        /// <summary>
        /// Die Xaml Definition des Contentcontrols für Patientenzahlen
        /// </summary>
        private DataTemplate _vorlageContentControlPatientenzahlen;
        /// <summary>
        /// Die Xaml Definition des Contentcontrols für Betreuende Ärzte
        /// </summary>
        private DataTemplate _vorlageContentControlBetreuendeAerzte;
        #endregion

        #region public Eigenschaften

        /// <summary>
        /// Die Xaml Definition des Contentcontrols für Anwenderverwaltung
        /// </summary>
        public DataTemplate VorlageContentControlAnwender
        {
            get { return _vorlageContentControlAnwender; }
            set { _vorlageContentControlAnwender = value; }
        }

        /// <summary>
        /// Die Xaml Definition des Contentcontrols für den Normalbereich HbA1c 
        /// </summary>
        public DataTemplate VorlageContentControlNormalbereichHbA1c
        {
            get { return _vorlageContentControlNormalbereichHbA1c; }
            set { _vorlageContentControlNormalbereichHbA1c = value; }
        }

        /// <summary>
        /// Die Xaml Definition des Contentcontrols für Transfer Empfänger
        /// </summary>
        public DataTemplate VorlageContentControlTransferEmpfaenger
        {
            get { return _vorlageContentControlTransferEmpfaenger; }
            set { _vorlageContentControlTransferEmpfaenger = value; }
        }

        /// <summary>
        /// Die Xaml Definition des Contentcontrols für Patientenzahlen
        /// </summary>
        public DataTemplate VorlageContentControlPatientenzahlen
        {
            get { return _vorlageContentControlPatientenzahlen; }
            set { _vorlageContentControlPatientenzahlen = value; }
        }

        /// <summary>
        /// Die Xaml Definition des Contentcontrols für Betreuende Ärzte
        /// </summary>
        public DataTemplate VorlageContentControlBetreuendeAerzte
        {
            get { return _vorlageContentControlBetreuendeAerzte; }
            set { _vorlageContentControlBetreuendeAerzte = value; }
        }

        #endregion

        #region geerbte Methoden

        /// <summary>
        /// Überschriebene Methode, um zu ermitteln, welche Contentcontrol Xaml Definition benutzt werden soll
        /// </summary>
        /// <param name="item">Der zu prüfende Wert</param>
        /// <param name="container">Der Container, in welchem das Template angezeigt werden soll</param>
        /// <returns>Gibt die zugehörige Contentcontrol Xaml Definition zurück</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Checks use "is", so a subclass of one of these view models gets its base type's
            // template; the first match wins.
            if (item is VmBenutzerVerwaltung)
            {
                return VorlageContentControlAnwender;
            }

            if (item is VmHbA1cNormalbereich)
            {
                return VorlageContentControlNormalbereichHbA1c;
            }
            if (item is VmTransferEmpfaenger)
            {
                return VorlageContentControlTransferEmpfaenger;
            }
            if (item is VmPatientenzahlen)
            {
                return VorlageContentControlPatientenzahlen;
            }
            if (item is VmBetreuendeAerzte)
            {
                return VorlageContentControlBetreuendeAerzte;
            }

            // Unknown view models get no template, so the content falls back to default WPF
            // display.
            return null;
        }

        #endregion
    }
}
