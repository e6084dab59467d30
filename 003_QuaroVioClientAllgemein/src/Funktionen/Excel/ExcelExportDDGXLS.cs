/*
 * Handles the legacy binary .xls format for the DDG export base class. It works through a
 * temporary ".xls" file and an HSSFWorkbook read from a file stream. It creates any data cell that
 * is missing in the row it is given.
 */
using System.IO;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Funktionen.Excel {
    public class ExcelExportDDGXLS : ExcelExportDDGBasis {
        public ExcelExportDDGXLS(string pfad, string dateiname, string originalDatei, string xml, string startPosition, string nameDatenblatt)
            : base(pfad, dateiname, originalDatei, xml, startPosition, nameDatenblatt) {
            // The temporary file keeps the .xls extension to match the HSSF format that
            // erstelleWorkbook reads.
            _temporaereDatei = Pfad.TemporaereDatei(".xls");
        }

        protected override void erstelleWorkbook(FileStream dateiStrom) {
            _workbook = new HSSFWorkbook(dateiStrom, true);
        }

        /// <summary>
        /// Wie bei XLSX: eine fehlende Zelle bekommt den Zelltyp der Kopfzelle in Zeile 0 und den
        /// Spaltenstil des Blattes.
        /// </summary>
        protected override ICell holeUndErstelleZelle(IRow dataRow, int spalte) {
            // RETURN_NULL_AND_BLANK gives null only for a cell that does not exist, so an existing
            // blank cell is reused as it is.
            HSSFCell zelle = (HSSFCell) holeZelle(dataRow, spalte, MissingCellPolicy.RETURN_NULL_AND_BLANK);
            if (zelle == null) {
                // Row 0 must exist in the sheet. A missing header cell is created there as blank,
                // so the new data cell then gets the blank cell type.
                var titelZelle = _datenblatt.GetRow(0).GetCell(spalte, MissingCellPolicy.CREATE_NULL_AS_BLANK);

                zelle = (HSSFCell) dataRow.CreateCell(spalte, titelZelle.CellType);
                zelle.CellStyle = _datenblatt.GetColumnStyle(spalte);
            }

            return zelle;
        }
    }
}
