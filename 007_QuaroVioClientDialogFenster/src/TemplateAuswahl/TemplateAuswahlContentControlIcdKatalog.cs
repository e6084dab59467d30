using QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.ICDKatalog;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.TemplateAuswahl
{
    /// <summary>
    /// Template Auswahl für ICD-Katalog Contentcontrol
    /// </summary>
    public class TemplateAuswahlContentControlIcdKatalog : DataTemplateSelector
    {
        #region private Variablen

        /// <summary>
        /// Template für Wurzelanzeige von ICD-Katalog
        /// </summary>
        private DataTemplate _wurzelAnzeige;
        /// <summary>
        /// Template für Klassenanzeige von ICD-Katalog
        /// </summary>
        private DataTemplate _klasseAnzeige;
        /// <summary>
        /// Template für Unterklassenanzeige von ICD-Katalog
        /// </summary>
        private DataTemplate _unterklasseAnzeige;
        /// <summary>
        /// Template für Unterklassenanzeige von ICD-Katalog bei selbstenthaltendem Element
        /// </summary>
        private DataTemplate _unterklasseAnzeigeSelbst;

        #endregion

        #region public Eigenschaften

        /// <summary>
        /// Template für Wurzelanzeige von ICD-Katalog
        /// </summary>
        public DataTemplate WurzelAnzeige
        {
            get { return _wurzelAnzeige; }
            set { _wurzelAnzeige = value; }
        }

        /// <summary>
        /// Template für Klassenanzeige von ICD-Katalog
        /// </summary>
        public DataTemplate KlasseAnzeige
        {
            get { return _klasseAnzeige; }
            set { _klasseAnzeige = value; }
        }

        /// <summary>
        /// Template für Unterklassenanzeige von ICD-Katalog
        /// </summary>
        public DataTemplate UnterklasseAnzeige
        {
            get { return _unterklasseAnzeige; }
            set { _unterklasseAnzeige = value; }
        }

        /// <summary>
        /// Template für Unterklassenanzeige selbstenthaltendem Element von ICD-Katalog
        /// </summary>
        public DataTemplate UnterklasseAnzeigeSelbst
        {
            get { return _unterklasseAnzeigeSelbst; }
            set { _unterklasseAnzeigeSelbst = value; }
        }

        #endregion

        #region geerbte Methoden

        /// <summary>
        /// Wählt das bestmögliche Template für die anzuzeigenden Elemente aus
        /// </summary>
        /// <param name="item">Das anzuzeigende Element aus der ViewModel Klasse</param>
        /// <param name="container">Der Container, in welchem das Objekt angezeigt werden soll</param>
        /// <returns></returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Null content gets no template instead of failing on GetType.
            if (item == null)
            {
                return null;
            }

            var varType = item.GetType();

            // Exact type comparison: subclasses of these view models match no branch and get null.
            if (varType == typeof(VmTreeViewWurzel))
            {
                return WurzelAnzeige;
            }
            if (varType == typeof(VmTreeViewKlasse))
            {
                return KlasseAnzeige;
            }
            if (varType == typeof(VmTreeViewUnterklasse))
            {
                // A subclass containing itself gets its own template; otherwise it shares the one
                // used for categories.
                if ((item as VmTreeViewUnterklasse).enthaeltSichSelbst())
                {
                    return UnterklasseAnzeigeSelbst;
                }
                else
                {
                    return UnterklasseAnzeige;
                }
            }
            if (varType == typeof(VmTreeViewKategorie))
            {
                // Categories reuse the plain subclass template.
                return UnterklasseAnzeige;
            }

            return null;
        }

        #endregion
    }
}
