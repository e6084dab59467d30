/*
 * Writes a DataTable into one Excel sheet. The column captions go into row 0, and each DataRow
 * goes into the next row below, in table order. Before writing, BereiteExportVor asks for the
 * target file name. After all rows are filled, SchreibeDatenNachExcel writes the file. The sheet,
 * the row lookup, the cell writing and the file output come from ExcelExportAllgemeinBasis. This
 * class supplies only the data, the sheet name and the formatting flag.
 */
using System.Data;
using System.IO;

using NPOI.SS.UserModel;
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Funktionen.Excel {
    public class ExcelDataGrid : ExcelExportAllgemeinBasis {
        /// <summary>
        /// The source table. Its columns set the header and its rows set the data rows.
        /// </summary>
        private DataTable _daten { get; set; }
        
        /// <summary>
        /// Passed to the cell writer for data cells only. Header cells use the overload without the
        /// flag.
        /// </summary>
        private bool _sollFormatiertWerden { get; set; }

        public ExcelDataGrid(DataTable daten, string nameDatenblatt, bool sollFormatiertWerden) {
            _daten = daten;
            _nameDatenblatt = nameDatenblatt;
            _sollFormatiertWerden = sollFormatiertWerden;            
        }

        /***********************************************************************************************************************
         * protected Bereich
         **********************************************************************************************************************/
        protected void befuelleZeile(int zeilennummer) { //die Methode befüllt die Zelle der Kopfzeile mit den Spaltenbezeichnungen aus dem DataTable
            var zeile = holeZeile(zeilennummer, _datenblatt);

            int zaehlerSpalten = 0;
            foreach (System.Data.DataColumn dcSpalte in _daten.Columns) {
                schreibeWertInZelle(zeile, zaehlerSpalten, dcSpalte.Caption);
                zaehlerSpalten++;
            }
        }

        /// <summary>
        /// Writes the values as strings in array order, starting at column 0. DBNull values become
        /// empty strings through ToString.
        /// </summary>
        protected void befuelleZeile(int zeilennummer, object[] arrSpalten) {
            var zeile = holeZeile(zeilennummer, _datenblatt);


            for (int j = 0; j < arrSpalten.Length; j++) {
                schreibeWertInZelle(zeile, j, arrSpalten[j].ToString(), _sollFormatiertWerden);
            }
        }

        /// <summary>
        /// The result follows waehleDateinamen: false when no usable file name was chosen.
        /// </summary>
        protected override bool BereiteExportVor() {
            bool ergebnisDateSchreibRechteOk = true;

            if (waehleDateinamen() == false) {
                ergebnisDateSchreibRechteOk = false;
            }

            return ergebnisDateSchreibRechteOk;
        }

        protected override void BereiteExportNach() {
        }

        protected override void SchreibeDatenNachExcel() {
            // Row 0 takes the header, so data row i lands in sheet row i + 1. For example, a table
            // with 3 rows fills sheet rows 0 to 3.
            var zeile = 0;
            befuelleZeile(zeile);
            zeile++;

            foreach (DataRow dr in _daten.Rows) {
                befuelleZeile(zeile, dr.ItemArray);
                zeile++;
            }

            // Create truncates an existing file, so no old bytes remain at the end.
            schreibeExcelDatei(FileMode.Create, FileAccess.Write);
        }
    }
}
