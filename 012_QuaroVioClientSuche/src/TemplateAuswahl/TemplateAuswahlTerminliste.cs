/*
 * Chooses how an appointment list is displayed. When the bound item is a VmPatientSucheBasis, it
 * returns the conversion template if the search mode is verwaltungTermin and the standard template
 * for any other mode. Both templates are assigned through the two properties.
 */
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.TemplateAuswahl
{
    public class TemplateAuswahlTerminliste : DataTemplateSelector
    {
        #region Properties
        private DataTemplate _vorlageTerminlisteStandard;
        public DataTemplate VorlageTerminlisteStandard { get => _vorlageTerminlisteStandard; set => _vorlageTerminlisteStandard = value; }

        private DataTemplate _vorlageTerminlisteUmwandlung;
        public DataTemplate VorlageTerminlisteUmwandlung { get => _vorlageTerminlisteUmwandlung; set => _vorlageTerminlisteUmwandlung = value; }
        #endregion Properties

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Only the search view model is inspected, so any other item type, and null, skips the
            // template properties entirely.
            if (item is VmPatientSucheBasis parentVm)
            {
                if (parentVm.artSuche == QuaroVio.Allgemein.Auflistungen.AuflistungenSuche.suchmaske.verwaltungTermin) // Auswahl der Terminliste bei Umwandlung des Termins
                {
                    return VorlageTerminlisteUmwandlung;
                }
                else
                {
                    return VorlageTerminlisteStandard;
                }
            }
            else
            {
                // Returning null gives no template from this selector, so WPF falls back to its
                // default handling of the item.
                return null;
            }
        }
    }
}
