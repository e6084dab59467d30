/*
 * Picks the row template for a medication entry in a WPF list, based on its layout flags.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Medikation;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Patient.TemplateAuswahl
{
    public class TemplateAuswahlMedikamentElement : System.Windows.Controls.DataTemplateSelector
    {
        private DataTemplate _templateMedikamentBasis;
        private DataTemplate _templateMedikamentEingerueckt;
        private DataTemplate _templateMedikamentSpaltenVerbunden;

        /// <summary>
        /// If one of these template properties is unset, SelectTemplate returns null for that case.
        /// </summary>
        public DataTemplate TemplateMedikamentBasis
        {
            get { return _templateMedikamentBasis; }
            set { _templateMedikamentBasis = value; }
        }

        public DataTemplate TemplateMedikamentEingerueckt
        {
            get { return _templateMedikamentEingerueckt; }
            set { _templateMedikamentEingerueckt = value; }
        }

        public DataTemplate TemplateMedikamentSpaltenVerbunden
        {
            get { return _templateMedikamentSpaltenVerbunden; }
            set { _templateMedikamentSpaltenVerbunden = value; }
        }

        /// <summary>
        /// Indentation is checked first, so an entry with einrueckung 1 and spaltenVerbindung 2
        /// gets the indented template. Other values, for example einrueckung 0 and
        /// spaltenVerbindung 1, get the basic template. Items that are not a Medikament get null,
        /// so this selector supplies no template for them.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is QuaroVio.Daten.Datenstrukturen.SystemDateien.Medikation.Medikament medikament)
            {
                if (medikament.einrueckung == 1)
                {
                    return TemplateMedikamentEingerueckt;
                }
                if (medikament.spaltenVerbindung == 2)
                {
                    return TemplateMedikamentSpaltenVerbunden;
                }
                return TemplateMedikamentBasis;
            }
            return null;
        }
    }
}
