using QuaroVio.Client.DialogFenster.ViewModels.Kontextmenue;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.TemplateAuswahl
{
    /// <summary>
    /// Klasse für die Template Auswahl bei der Kontextmenü Werteumrechnung
    /// </summary>
    public class TemplateAuswahlKontextmenueUmrechnung : DataTemplateSelector
    {
        #region private Variablen

        /// <summary>
        /// Template für allgemeine Wertumrechnung
        /// </summary>
        private DataTemplate _vorlageUmrechnungAllgemein;

        /// <summary>
        /// Template für HbA1c Wertumrechnung
        /// </summary>
        private DataTemplate _vorlageUmrechnungHbA1c;

        #endregion

        #region public Eigenschaften

        /// <summary>
        /// Template für allgemeine Wertumrechnung
        /// </summary>
        public DataTemplate VorlageUmrechnungAllgemein
        {
            get { return _vorlageUmrechnungAllgemein; }
            set { _vorlageUmrechnungAllgemein = value; }
        }

        /// <summary>
        /// Template für HbA1c Wertumrechnung
        /// </summary>
        public DataTemplate VorlageUmrechnungHbA1c
        {
            get { return _vorlageUmrechnungHbA1c; }
            set { _vorlageUmrechnungHbA1c = value; }
        }

        #endregion

        #region geerbte Methoden

        /// <summary>
        /// Liefert das Template für die Umrechnung im Kontextmenü
        /// </summary>
        /// <param name="item">Die Anzeige des Kontextmenü selbst</param>
        /// <param name="container">Der Container</param>
        /// <returns>Gibt das Template für die Umrechnung im Kontextmenü zurück</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Anything other than the conversion context menu view model gets null.
            var umrechnung = item as VmKontextmenueUmrechnen;
            if (umrechnung != null)
            {
                // The HbA1c template is chosen from the visibility flag of the view model, not
                // from a separate type.
                if (umrechnung.sichtbarkeitHbA1c == System.Windows.Visibility.Visible)
                {
                    return VorlageUmrechnungHbA1c;
                }
                else
                {
                    return VorlageUmrechnungAllgemein;
                }
            }
            return null;
        }

        #endregion
    }
}
