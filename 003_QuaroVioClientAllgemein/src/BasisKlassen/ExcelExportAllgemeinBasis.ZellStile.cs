using NPOI.SS.UserModel;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Zellenstile der Arbeitsmappe für numerische Werte
    /// </summary>
    public abstract partial class ExcelExportAllgemeinBasis
    {
        /// <summary>
        /// Erstellt in der Arbeitsmappe die Stile für numerische Werte ohne und mit Nachkommastellen.
        /// </summary>
        private void erstelleZellStile()
        {
            IDataFormat format = _workbook.CreateDataFormat();

            _stilNumerisch = _workbook.CreateCellStyle();
            _stilNumerisch.DataFormat = format.GetFormat("0");

            _stilDouble = _workbook.CreateCellStyle();
            _stilDouble.DataFormat = format.GetFormat("0.00");
        }
    }
}
