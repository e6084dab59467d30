using System.Collections.Generic;
using System.IO;

using QuaroVio.Allgemein.Funktionen;

using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Funktionen.Excel {
    /// <summary>
    /// The Excel file is written next to the XML file under the same base name with extension
    /// .xlsx.
    /// </summary>
    public class ExcelEigeneAuswertungen : ExcelExportMitBeschreibungBasis {
        /// <summary>
        /// diese Klasse stellt die in einem Stream befindlichen XML Daten zum Schreiben in eigene Auswertungen
        /// bereit
        /// </summary>
        /// <param name="datei"></param>
        /// <param name="pfadXML"></param>
        /// <param name="dateiNameXML"></param>
        /// <param name="klassen"></param>
        public ExcelEigeneAuswertungen(ExportDatei datei, string pfadXML, string dateiNameXML, List<System.Type> klassen) {
            _pfadXmlDatei = Path.Combine(pfadXML, dateiNameXML);

            // Must run before anything reads _pfadExcelDatei; it depends on _pfadXmlDatei being
            // set.
            erstelleExcelDateiName();

            _klassen = klassen;

            _datei = datei;
        }

        private void erstelleExcelDateiName() {
            string _nameDateiXls = Path.GetFileNameWithoutExtension(_pfadXmlDatei);

            //es dient der Erstellung der Datei
            _nameDatenblatt = _nameDateiXls;
            // e.g. C:\tmp\auswertung.xml becomes sheet auswertung and file C:\tmp\auswertung.xlsx.
            _nameExcelDatei = _nameDateiXls + ".xlsx";
            
            //das ist der Pfad der Excel Datei, sie liegt neben der XML Datei
            _pfadExcelDatei = Path.Combine(Path.GetDirectoryName(_pfadXmlDatei), _nameExcelDatei);
        }

        /// <summary>
        /// Only these four field names get their own header; all others share the placeholder
        /// entry.
        /// </summary>
        protected override string ermittleBeschriftung(string feld) {
            string ressourceTitelFeld;

            switch (feld) {
                case "geschl":
                ressourceTitelFeld = "wbGeschlecht";
                break;
                case "diab_typ":
                ressourceTitelFeld = "wbDiabetestyp";
                break;
                case "pat_alter":
                ressourceTitelFeld = "wbAlter";
                break;
                case "diab_dauer":
                ressourceTitelFeld = "wbDiabetesDauer";
                break;
                default:
                ressourceTitelFeld = "wbFeldNichtVerwendet";
                break;
            }

            return ressourceTitelFeld;
        }
    }
}
