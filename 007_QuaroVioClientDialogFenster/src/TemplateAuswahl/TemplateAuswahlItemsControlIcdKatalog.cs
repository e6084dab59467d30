using QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.ICDKatalog;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.TemplateAuswahl
{
    /// <summary>
    /// Chooses between templates with or without children for ICD subclass nodes.
    /// </summary>
    public class TemplateAuswahlItemsControlIcdKatalog : DataTemplateSelector
    {
        #region private Variablen

        /// <summary>
        /// Template für Anzeige von ICD-Katalog mit vorhandenen Kindern
        /// </summary>
        private DataTemplate _templateMitKindern;
        /// <summary>
        /// Template für Anzeige von ICD-Katalog ohne vorhandene Kinder
        /// </summary>
        private DataTemplate _templateOhneKinder;

        #endregion

        #region public Eigenschaften

        /// <summary>
        /// Template für Anzeige von ICD-Katalog mit vorhandenen Kindern
        /// </summary>
        public DataTemplate TemplateMitKindern
        {
            get { return _templateMitKindern; }
            set { _templateMitKindern = value; }
        }

        /// <summary>
        /// Template für Anzeige von ICD-Katalog ohne vorhandenen Kinder
        /// </summary>
        public DataTemplate TemplateOhneKinder
        {
            get { return _templateOhneKinder; }
            set { _templateOhneKinder = value; }
        }

        #endregion

        #region geerbte Methoden

        /// <summary>
        /// Überschriebene Methode
        /// </summary>
        /// <param name="item">Das anzuzeigende Element aus der ViewModel Klasse</param>
        /// <param name="container">Das Container-Element, in welchem das Objekt angezeigt werden soll</param>
        /// <returns>Gibt das passende Datatemplate zurück</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A null item throws here, unlike the content control selector, which checks for null
            // first.
            if (item.GetType() == typeof(VmTreeViewUnterklasse))
            {
                // A subclass that contains itself counts as having children.
                if ((item as VmTreeViewUnterklasse).enthaeltSichSelbst())
                {
                    return TemplateMitKindern;
                }
                else
                {
                    return TemplateOhneKinder;
                }
            }
            else
            {
                // Every type except the exact subclass type gets no template.
                return null;
            }
        }

        #endregion
    }
}
