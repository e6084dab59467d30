/*
 * Picks a tree-view item template from the runtime type of each bound view model: Wirkstoff nodes
 * get one of two templates depending on their elternTeilVorhanden flag, while Hauptglied, Glied
 * and Praeparat nodes each map to their own template. The five templates are plain properties
 * assigned by whoever creates the selector, and WPF calls SelectTemplate for each item it shows.
 */
using QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.RoteListe;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.TemplateAuswahl
{
    public class TemplateAuswahlTreeViewWirkstoff : DataTemplateSelector
    {
        private DataTemplate _templateWirkstoffMitKindern;
        public DataTemplate TemplateWirkstoffMitKindern { get => _templateWirkstoffMitKindern; set => _templateWirkstoffMitKindern = value; }

        private DataTemplate _templateWirkstoffOhneKinder;
        public DataTemplate TemplateWirkstoffOhneKinder { get => _templateWirkstoffOhneKinder; set => _templateWirkstoffOhneKinder = value; }

        private DataTemplate _templateHauptglied;
        public DataTemplate TemplateHauptglied { get => _templateHauptglied; set => _templateHauptglied = value; }

        private DataTemplate _templateGlied;
        public DataTemplate TemplateGlied { get => _templateGlied; set => _templateGlied = value; }

        private DataTemplate _templatePraeparat;
        public DataTemplate TemplatePraeparat { get => _templatePraeparat; set => _templatePraeparat = value; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The comparison uses the exact runtime type, so a class derived from one of these
            // view models matches none of the branches and falls through to null.
            if (item.GetType() == typeof(VmTreeViewWirkstoff))
            {
                // A Wirkstoff with elternTeilVorhanden set gets the template without children; one
                // without it gets the template with children.
                if ((item as VmTreeViewWirkstoff).elternTeilVorhanden)
                {
                    return TemplateWirkstoffOhneKinder;
                }
                else
                {
                    return TemplateWirkstoffMitKindern;
                }
            }
            else if (item.GetType() == typeof(VmTreeViewHauptglied))
            {
                return TemplateHauptglied;
            }
            else if (item.GetType() == typeof(VmTreeViewGlied))
            {
                return TemplateGlied;
            }
            else if (item.GetType() == typeof(VmTreeViewPraeparat))
            {
                return TemplatePraeparat;
            }
            else
            {
                // Item types not listed above get no template from this selector.
                return null;
            }
        }
    }
}
