/*
 * Root items control for that hierarchy: each item becomes a HeaderedItemsControlHierarchisch
 * container.
 */
namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    public class ItemsControlHierarchisch : System.Windows.Controls.ItemsControl
    {
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            // Items already of that type are shown directly, not wrapped again.
            return item is HeaderedItemsControlHierarchisch;
        }

        protected override System.Windows.DependencyObject GetContainerForItemOverride()
        {
            return new HeaderedItemsControlHierarchisch();
        }
    }
}
