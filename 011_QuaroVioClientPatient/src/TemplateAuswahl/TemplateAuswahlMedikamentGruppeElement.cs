/*
 * Chooses between a template for a medication page with one group and one for a page with several
 * groups.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Medikation;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Patient.TemplateAuswahl
{
    public class TemplateAuswahlMedikamentGruppeElement : System.Windows.Controls.DataTemplateSelector
    {
        private DataTemplate _templateMedikamentGruppeEine;
        private DataTemplate _templateMedikamentGruppeMehrere;

        public DataTemplate TemplateMedikamentGruppeEine
        {
            get { return _templateMedikamentGruppeEine; }
            set { _templateMedikamentGruppeEine = value; }
        }

        public DataTemplate TemplateMedikamentGruppeMehrere
        {
            get { return _templateMedikamentGruppeMehrere; }
            set { _templateMedikamentGruppeMehrere = value; }
        }

        /// <summary>
        /// A count above one selects the several-groups template. A count of 0 or 1 selects the
        /// single-group template, so an empty page looks like a one-group page. Items of any other
        /// type get null.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A null lstMedikamentGruppe throws when Count is read.
            if (item is QuaroVio.Daten.Datenstrukturen.SystemDateien.Medikation.MedikamentSeite medikamentGruppe)
            {
                if (medikamentGruppe.lstMedikamentGruppe.Count > 1)
                {
                    return TemplateMedikamentGruppeMehrere;
                }
                else
                {
                    return TemplateMedikamentGruppeEine;
                }
            }
            return null;
        }
    }
}
