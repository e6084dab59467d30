using System.IO;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Funktionen.Excel {
    /// <summary>
    /// Fills an existing .xls template through a temporary .xls copy.
    /// </summary>
    public class ExcelExportDDGXLS : ExcelExportDDGBasis {
        public ExcelExportDDGXLS(string pfad, string dateiname, string originalDatei, string xml, string startPosition, string nameDatenblatt)
            : base(pfad, dateiname, originalDatei, xml, startPosition, nameDatenblatt) {
            _temporaereDatei = Pfad.TemporaereDatei(".xls");
        }

        protected override void erstelleWorkbook(FileStream dateiStrom) {
            // HSSF reads the stream at construction time, so the stream may be closed afterwards.
            _workbook = new HSSFWorkbook(dateiStrom, true);
        }
    }
}
