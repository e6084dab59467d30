/*
 * Supplies the recipient-list export with its XML source path, Excel target path, sheet name,
 * relevant classes and export file. The base class does the writing. Every field caption resolves
 * to the same resource key.
 */
using System.Collections.Generic;
using System.IO;

using QuaroVio.Allgemein.Funktionen;

using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Funktionen.Excel {
    public class ExcelExportArztbriefempfaenger : ExcelExportMitBeschreibungBasis {
        public ExcelExportArztbriefempfaenger(ExportDatei exportDatei, string dateiNamePfadXML, List<System.Type> klassen, string dateinameExcel, string dateinamePfadGewaehlt) {
            _pfadXmlDatei = dateiNamePfadXML;
            _pfadExcelDatei = dateinameExcel;
            // The sheet name always comes from the file the user chose. For example,
            // "empfaenger.xlsx" gives "empfaenger", even when the target file carries a running
            // number.
            _nameDatenblatt = Path.GetFileNameWithoutExtension(dateinamePfadGewaehlt);
            _klassen = klassen;
            _datei = exportDatei;
        }

        /// <summary>
        /// The field name is ignored, so every column gets the caption key "wbFeldNichtVerwendet".
        /// </summary>
        protected override string ermittleBeschriftung(string feld) {
            string ressourceTitelFeld = "wbFeldNichtVerwendet";

            return ressourceTitelFeld;
        }
    }
}
