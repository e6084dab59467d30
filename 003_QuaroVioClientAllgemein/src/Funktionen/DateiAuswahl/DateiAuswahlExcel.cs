/*
 * Asks the user for a target .xlsx file name through a save dialog and repeats the dialog until
 * the choice passes two checks. The first check needs write rights on the chosen folder. The
 * second needs either no extension or exactly ".xlsx". A failed check shows a stop message and
 * opens the dialog again. Cancelling the dialog at any point yields an empty string.
 */
using System.IO;

using Microsoft.Win32;

using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Funktionen.Meldungen;

namespace QuaroVio.Client.Allgemein.Funktionen.DateiAuswahl {
    public class DateiAuswahlExcel {
        /// <summary>
        /// Used as the pattern half of the dialog filter. The localized text from "wbExcelDateien"
        /// comes before the "|".
        /// </summary>
        private const string FILTEREXCELDATEIEN = @"*.xlsx";

        public DateiAuswahlExcel() { }
        


        public string WaehleDateinamen() {
            return WaehleDateinamen(string.Empty);
        }

        /// <summary>
        /// Checks run in order: empty result, then write rights, then extension. A name from a
        /// repeated dialog also goes through the extension check. For example, "bericht.xls" in a
        /// writable folder fails the extension check, shows the message with ".xls" and ".xlsx",
        /// and reopens the dialog.
        /// </summary>
        public string WaehleDateinamen(string dateinameStandard) {
            string dateiNameExcel = rufeDateiAuswahlAuf(dateinameStandard);

            // A cancelled dialog returns an empty name, which ends the loop without any further
            // prompt.
            if (string.IsNullOrWhiteSpace(dateiNameExcel)) {
                return string.Empty;
            }

            if (pruefeSchreibrechte(dateiNameExcel) == false) {
                dateiNameExcel = WaehleDateinamen(dateinameStandard);
            }

            if (pruefeDateiendung(dateiNameExcel) == false) {
                dateiNameExcel = WaehleDateinamen(dateinameStandard);
            }

            return dateiNameExcel;
        }

        private string rufeDateiAuswahlAuf(string dateinameStandard) {
            string dateiNameExcel = string.Empty;

            SaveFileDialog dialog = new SaveFileDialog {
                FileName = dateinameStandard,
                DefaultExt = ".xlsx",
                Filter = SprachDateien.ladeZeichenKetten("wbExcelDateien") + "|" + FILTEREXCELDATEIEN
            };

            var ergebnis = dialog.ShowDialog();
            if (ergebnis == true) {
                dateiNameExcel = dialog.FileName;
            }

            return dateiNameExcel;
        }

        private bool pruefeSchreibrechte(string dateiNameExcel) {
            var pfad = Path.GetDirectoryName(dateiNameExcel);
            var ergebnis = Pfad.PruefeSchreibrechte(pfad);

            if (ergebnis == false) {
                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbSchreibrechteWarnung"));
            }

            return ergebnis;
        }

        private bool pruefeDateiendung(string dateiNameExcel) {
            var endung = Path.GetExtension(dateiNameExcel);
            // A name with no extension is accepted. DefaultExt only applies inside the dialog.
            if (string.IsNullOrEmpty(endung)) {
                return true;
            }

            // The comparison is case-sensitive and ordinal, so ".XLSX" is rejected as well.
            if (endung != ".xlsx") {
                MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDateiendungInkorrekt", endung, ".xlsx"));
                return false;
            }

            return true;
        }
    }
}
