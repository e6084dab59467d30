using System.Windows;
using System.Windows.Controls;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten;

namespace QuaroVio.Client.DialogFenster.TemplateAuswahl
{
    /// <summary>
    /// Klasse für die Template Auswahl bei der Alkoholversorgungsbeschriftung
    /// </summary>
    public class TemplateAuswahlAlkoholrechnerBeschriftung : DataTemplateSelector
    {
        #region private Variablen

        /// <summary>
        /// Template für bekannte Alkoholversorgung
        /// </summary>
        private DataTemplate _vorlageAlkoholrechnerBeschriftung;

        /// <summary>
        /// Template für beliebige Alkoholversorgung
        /// </summary>
        private DataTemplate _vorlageAlkoholrechnerBeschriftungBeliebig;

        #endregion

        #region public Eigenschaften

        /// <summary>
        /// Template für bekannte Alkoholversorgung
        /// </summary>
        public DataTemplate VorlageAlkoholrechnerBeschriftung
        {
            get { return _vorlageAlkoholrechnerBeschriftung; }
            set { _vorlageAlkoholrechnerBeschriftung = value; }
        }

        /// <summary>
        /// Template für beliebige Alkoholversorgung
        /// </summary>
        public DataTemplate VorlageAlkoholrechnerBeschriftungBeliebig
        {
            get { return _vorlageAlkoholrechnerBeschriftungBeliebig; }
            set { _vorlageAlkoholrechnerBeschriftungBeliebig = value; }
        }

        #endregion

        #region geerbte Methoden

        /// <summary>
        /// Liefert das Template für die Beschriftung von Alkoholversorgung 
        /// </summary>
        /// <param name="item">Das Item für das Template</param>
        /// <param name="container">Der Container</param>
        /// <returns>Gibt das Template für die Alkoholversorgung zurück</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Only Alkoholika items get a template; any other item gets null.
            if(item is Alkoholika alkoholika)
            {
                // Free entries and known entries use different label templates.
                if (alkoholika.istBeliebig)
                {
                    return VorlageAlkoholrechnerBeschriftungBeliebig;
                }
                else
                {
                    return VorlageAlkoholrechnerBeschriftung;
                }
            }
            return null;
        }

        #endregion
    }
}
