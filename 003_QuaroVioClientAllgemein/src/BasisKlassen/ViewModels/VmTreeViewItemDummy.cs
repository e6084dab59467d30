namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// ViewModel Unterklasse für TreeViewItems
    /// </summary>
    public class VmTreeViewItemDummy : VmTreeViewItemBasis
    {
        /// <summary>
        /// Placeholder item with no parent data and the false flag passed to the base.
        /// </summary>
        public VmTreeViewItemDummy() : base(null,false)
        {
            
        }

    }
}
