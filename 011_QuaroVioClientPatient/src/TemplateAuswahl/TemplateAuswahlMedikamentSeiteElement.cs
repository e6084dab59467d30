/*
 * Chooses between a template for a MedikamentSWEET entry with one page and one for an entry with
 * several pages.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Medikation;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Patient.TemplateAuswahl
{
    public class TemplateAuswahlMedikamentSeiteElement : System.Windows.Controls.DataTemplateSelector
    {
        /// <summary>
        /// Both templates are plain settable properties. If one is unset, SelectTemplate returns
        /// null for its case.
        /// </summary>
        public DataTemplate TemplateMedikamentSeiteEine
        {
            get { return _templateMedikamentSeiteEine; }
            set { _templateMedikamentSeiteEine = value; }
        }

        public DataTemplate TemplateMedikamentSeiteMehrere
        {
            get { return _templateMedikamentSeiteMehrere; }
            set { _templateMedikamentSeiteMehrere = value; }
        }

        /// <summary>
        /// Two or more pages select TemplateMedikamentSeiteMehrere. Zero or one page selects
        /// TemplateMedikamentSeiteEine, so an empty list shows the one-page layout. Items of any
        /// other type get null and no template from this selector.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is QuaroVio.Daten.Datenstrukturen.SystemDateien.Medikation.MedikamentSWEET medikamentSeite)
            {
                if (medikamentSeite.lstMedikamentSeite.Count > 1)
                {
                    return TemplateMedikamentSeiteMehrere;
                }
                else
                {
                    return TemplateMedikamentSeiteEine;
                }
            }
            return null;

        }

        private DataTemplate _templateMedikamentSeiteEine;
        private DataTemplate _templateMedikamentSeiteMehrere;
    }
}
