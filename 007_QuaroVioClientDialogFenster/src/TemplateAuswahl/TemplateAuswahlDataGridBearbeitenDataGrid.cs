using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Client.DialogFenster.ViewModels.Transfer;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.TemplateAuswahl
{
    /// <summary>
    /// Klasse zum Bereitstellen des DataGrids mit der DataGrid Bearbeitung
    /// </summary>
    public class TemplateAuswahlDataGridBearbeitenDataGrid : DataTemplateSelector
    {
        #region private Variablen

        /// <summary>
        /// Die Xaml Definition des DataGrids für Anwenderverwaltung
        /// </summary>
        private DataTemplate _vorlageDataGridAnwender;
        /// <summary>
        /// Die Xaml Definition des DataGrids für HbA1c Normalbereich
        /// </summary>
        private DataTemplate _vorlageDataGridNormalbereichHbA1c;
        /// <summary>
        /// Die Xaml Definition des DataGrids für Transfer Empfänger
        /// </summary>
        private DataTemplate _vorlageDataGridTransferEmpfaenger;
        /// <summary>
        /// Die Xaml Definition des DataGrids für Patientenzahlen
        /// </summary>
        private DataTemplate _vorlageDataGridPatientenzahlen;
        /// <summary>
        /// Die Xaml Definition des DataGrids für Betreuende Ärzte
        /// </summary>
        private DataTemplate _vorlageDataGridBetreuenderArzt;

        #endregion

        #region public Eigenschaften

        /// <summary>
        /// Die Xaml Definition des DataGrids für Anwenderverwaltung
        /// </summary>
        public DataTemplate VorlageDataGridAnwender
        {
            get { return _vorlageDataGridAnwender; }
            set { _vorlageDataGridAnwender = value; }
        }

        /// <summary>
        /// Die Xaml Definition des DataGrids für Normalbereich HbA1c
        /// </summary>
        public DataTemplate VorlageDataGridNormalbereichHbA1c
        {
            get { return _vorlageDataGridNormalbereichHbA1c; }
            set { _vorlageDataGridNormalbereichHbA1c = value; }
        }

        /// <summary>
        /// Die Xaml Definition des DataGrids für Transfer Empfänger
        /// </summary>
        public DataTemplate VorlageDataGridTransferEmpfaenger
        {
            get { return _vorlageDataGridTransferEmpfaenger; }
            set { _vorlageDataGridTransferEmpfaenger = value; }
        }

        /// <summary>
        /// Die Xaml Definition des DataGrids für Patientenzahlen
        /// </summary>
        public DataTemplate VorlageDataGridPatientenzahlen
        {
            get { return _vorlageDataGridPatientenzahlen; }
            set { _vorlageDataGridPatientenzahlen = value; }
        }

        /// <summary>
        /// Die Xaml Definition des DataGrids für Betreuende Ärzte
        /// </summary>
        public DataTemplate VorlageDataGridBetreuenderArzt
        {
            get { return _vorlageDataGridBetreuenderArzt; }
            set { _vorlageDataGridBetreuenderArzt = value; }
        }

        #endregion

        #region geerbte Methoden

        /// <summary>
        /// Überschriebene Methode, um zu ermitteln, welches DataGrid Xaml Definition benutzt werden soll
        /// </summary>
        /// <param name="item">Der zu prüfende Wert</param>
        /// <param name="container">Der Container, in welchem das Template angezeigt werden soll</param>
        /// <returns>Gibt die zugehörige DataGrid Xaml Definition zurück</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Same order and types as the content control selector, so grid and content stay
            // paired for each view model.
            if (item is VmBenutzerVerwaltung)
            {
                return VorlageDataGridAnwender;
            }

            if (item is VmHbA1cNormalbereich)
            {
                return VorlageDataGridNormalbereichHbA1c;
            }
            if (item is VmTransferEmpfaenger)
            {
                return VorlageDataGridTransferEmpfaenger;
            }
            if (item is VmPatientenzahlen)
            {
                return VorlageDataGridPatientenzahlen;
            }
            if (item is VmBetreuendeAerzte)
            {
                return VorlageDataGridBetreuenderArzt;
            }

            // With null, WPF shows the item with its default presentation.
            return null;
        }

        #endregion
    }
}
