/*
 * Headered items control that wraps each data item in another instance of itself, building a
 * recursive hierarchy.
 */
namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    public class HeaderedItemsControlHierarchisch : System.Windows.Controls.HeaderedItemsControl
    {
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            // Items that already are instances get used as-is.
            return item is HeaderedItemsControlHierarchisch;
        }

        protected override System.Windows.DependencyObject GetContainerForItemOverride()
        {
            return new HeaderedItemsControlHierarchisch();
        }        
    }
}
