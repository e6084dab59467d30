/*
 * Handles the .xlsx format for the DDG export base class. It uses a temporary ".xlsx" file and an
 * XSSFWorkbook read from a file stream. It creates a missing data cell from the header cell in row
 * 0 and the sheet's column style.
 */
using System.IO;

using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;

using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Funktionen.Excel {
    public class ExcelExportDDGXLSX : ExcelExportDDGBasis {
        public ExcelExportDDGXLSX(string pfad, string dateiname, string originalDatei, string xml, string startPosition, string nameDatenblatt)
            : base(pfad, dateiname, originalDatei, xml, startPosition, nameDatenblatt) {
            // The temporary file extension matches the XSSF format that erstelleWorkbook reads.
            _temporaereDatei = Pfad.TemporaereDatei(".xlsx");
        }

        protected override void erstelleWorkbook(FileStream dateiStrom) {
            _workbook = new XSSFWorkbook(dateiStrom, false);
        }

        protected override ICell holeUndErstelleZelle(IRow dataRow, int spalte) {
            XSSFCell zelle = (XSSFCell) holeZelle(dataRow, spalte, MissingCellPolicy.RETURN_NULL_AND_BLANK);
            // A cell that does not exist is created with the cell type of its header cell in row 0
            // and takes the column style. An existing cell, even a blank one, is returned
            // unchanged.
            if (zelle == null) {
                var titelZelle = _datenblatt.GetRow(0).GetCell(spalte, MissingCellPolicy.CREATE_NULL_AS_BLANK);

                zelle = (XSSFCell) dataRow.CreateCell(spalte, titelZelle.CellType);
                zelle.CellStyle = _datenblatt.GetColumnStyle(spalte);
            }

            return zelle;
        }
    }
}
