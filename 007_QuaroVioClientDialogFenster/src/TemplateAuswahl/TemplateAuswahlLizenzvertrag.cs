using QuaroVio.Client.DialogFenster.BasisKlassen;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.TemplateAuswahl
{
    /// <summary>
    /// Klasse für die Template Auswahl Lizenvertrag Anzeige oder Programmstart
    /// </summary>
    public class TemplateAuswahlLizenzvertrag : DataTemplateSelector
    {
        #region private Variablen

        /// <summary>
        /// Template für den Programmstart
        /// </summary>
        private DataTemplate _vorlageLizenzvertragProgrammstart;

        /// <summary>
        /// Template für die nachträgliche Anzeige über das Menü
        /// </summary>
        private DataTemplate _vorlageLizenzvertragAnzeige;

        #endregion

        #region public Eigenschaften

        /// <summary>
        /// Template für den Programmstart
        /// </summary>
        public DataTemplate VorlageLizenzvertragProgrammstart
        {
            get { return _vorlageLizenzvertragProgrammstart; }
            set { _vorlageLizenzvertragProgrammstart = value; }
        }

        /// <summary>
        /// Template für die nachträgliche Anzeige über das Menü
        /// </summary>
        public DataTemplate VorlageLizenzvertragAnzeige
        {
            get { return _vorlageLizenzvertragAnzeige; }
            set { _vorlageLizenzvertragAnzeige = value; }
        }

        #endregion

        #region geerbte Methoden

        /// <summary>
        /// Liefert das Template für die Lizenzvertrag Anzeige /Programmstart
        /// </summary>
        /// <param name="item">Die Anzeige des Lizenzvertrages selbst</param>
        /// <param name="container">Der Container</param>
        /// <returns>Gibt das Template für den Lizenzvertrag  zurück</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Only license view models of this base type are handled; other items get null.
            var vmLizenzvertrag = item as VmLizenzvertragBasis;
            if (vmLizenzvertrag != null)
            {
                // Opened from the menu is display only; otherwise the program start template is
                // used.
                if(vmLizenzvertrag.IstAnzeige)
                {
                    return VorlageLizenzvertragAnzeige;
                }
                else
                {
                    return VorlageLizenzvertragProgrammstart;
                }
                
            }
            return null;
        }

        #endregion
    }
}
