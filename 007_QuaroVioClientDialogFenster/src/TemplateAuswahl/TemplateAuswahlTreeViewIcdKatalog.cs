using QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.ICDKatalog;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.TemplateAuswahl
{
    /// <summary>
    /// Template Auswahl für ICD-Katalog
    /// </summary>
    public class TemplateAuswahlTreeViewIcdKatalog : DataTemplateSelector
    {
        #region private Variablen

        /// <summary>
        /// Template für Anzeige von Wurzel ICD-Katalog
        /// </summary>
        private DataTemplate _templateWurzel;
        /// <summary>
        /// Template für Anzeige von Klasse ICD-Katalog
        /// </summary>
        private DataTemplate _templateKlasse;
        /// <summary>
        /// Template für Anzeige von Unterklasse ICD-Katalog
        /// </summary>
        private DataTemplate _templateUnterKlasse;
        /// <summary>
        /// Template für Anzeige von Kategorie mit Kindern in ICD-Katalog
        /// </summary>
        private DataTemplate _templateKategorieMitKindern;
        /// <summary>
        /// Template für Anzeige von Kategorie ohne Kinder in ICD-Katalog
        /// </summary>
        private DataTemplate _templateKategorieOhneKinder;

        #endregion

        #region public Eigenschaften

        /// <summary>
        /// Template für Anzeige von Wurzel ICD-Katalog
        /// </summary>
        public DataTemplate TemplateWurzel
        {
            get { return _templateWurzel; }
            set { _templateWurzel = value; }
        }

        /// <summary>
        /// Template für Anzeige von Klasse ICD-Katalog
        /// </summary>
        public DataTemplate TemplateKlasse
        {
            get { return _templateKlasse; }
            set { _templateKlasse = value; }
        }

        /// <summary>
        /// Template für Anzeige von Unterklasse ICD-Katalog
        /// </summary>
        public DataTemplate TemplateUnterKlasse
        {
            get { return _templateUnterKlasse; }
            set { _templateUnterKlasse = value; }
        }

        /// <summary>
        /// Template für Anzeige von Kategorie mit Kindern in ICD-Katalog
        /// </summary>
        public DataTemplate TemplateKategorieMitKindern
        {
            get { return _templateKategorieMitKindern; }
            set { _templateKategorieMitKindern = value; }
        }

        /// <summary>
        /// Template für Anzeige von Kategorie ohne Kinder in ICD-Katalog
        /// </summary>
        public DataTemplate TemplateKategorieOhneKinder
        {
            get { return _templateKategorieOhneKinder; }
            set { _templateKategorieOhneKinder = value; }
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
            // A null item throws here, since there is no null check before GetType.
            var varType = item.GetType();

            // Exact type comparison: subclasses get no template.
            if (varType == typeof(VmTreeViewWurzel))
            {
                return TemplateWurzel;
            }
            if (varType == typeof(VmTreeViewKlasse))
            {
                return TemplateKlasse;
            }
            if (varType == typeof(VmTreeViewUnterklasse))
            {
                return TemplateUnterKlasse;
            }
            if (varType == typeof(VmTreeViewKategorie))
            {
                // A category whose parent is not equal gets the template with children; one with
                // an equal parent is shown without children.
                if (!(item as VmTreeViewKategorie).elternTeilGleich())
                {
                    return TemplateKategorieMitKindern;
                }
                else
                {
                    return TemplateKategorieOhneKinder;
                }
            }
            return null;
        }

        #endregion
    }
}
