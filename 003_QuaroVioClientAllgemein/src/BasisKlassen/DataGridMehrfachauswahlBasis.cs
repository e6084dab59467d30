/*
 * A DataGrid that exposes its selected rows through a bindable dependency property. The
 * constructor subscribes to SelectionChanged, and each change writes the grid's SelectedItems into
 * SelectedItemsList, so a binding receives the current multi-selection.
 */
using Microsoft.Xaml.Behaviors;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    public class DataGridMehrfachauswahlBasis : DataGrid
    {
        public IList SelectedItemsList
        {
            get { return (IList)GetValue(SelectedItemsListProperty); }
            set { SetValue(SelectedItemsListProperty, value); }
        }

        // Using a DependencyProperty as the backing store for SelectedItemsList.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty SelectedItemsListProperty =
            DependencyProperty.Register("SelectedItemsList", typeof(IList), typeof(DataGridMehrfachauswahlBasis), new PropertyMetadata(null));

        public DataGridMehrfachauswahlBasis()
        {
            this.SelectionChanged += DataGridMehrfachauswahlBasis_SelectionChanged;
        }

        private void DataGridMehrfachauswahlBasis_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This runs after every selection change, including deselection. Setting the property
            // from a binding does not change the grid's selection.
            SelectedItemsList = this.SelectedItems;
        }
    }
}
