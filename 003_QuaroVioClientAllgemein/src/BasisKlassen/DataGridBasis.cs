using System.Data;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    public class DataGridBasis : DataGrid
    {
        /// <summary>
        /// When the source is a DataView, the header uses the column Caption instead of its name.
        /// Other sources keep the default header.
        /// </summary>
        protected override void OnAutoGeneratingColumn(DataGridAutoGeneratingColumnEventArgs e)
        {
            DataTable dt = (ItemsSource as DataView)?.Table;
            if(dt != null)
            {
                foreach(DataColumn dc in dt.Columns)
                {
                    if(dc.ColumnName == e.PropertyName)
                    {
                        e.Column.Header = dc.Caption;
                    }
                }
            }
        }
    }
}
