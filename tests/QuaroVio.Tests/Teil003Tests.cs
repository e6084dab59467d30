/*
 * Tests two client rules that run without WPF. The password rules for upper- and lower-case
 * letters are each fed the same short secure strings, and they are checked for whether a single
 * umlaut satisfies one rule but not the other. The Excel tests export a one-column DataTable
 * through a subclass that fixes the target path. They then reopen the written .xlsx with NPOI and
 * check the numeric value of the first data cell.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security;
using NPOI.XSSF.UserModel;
using QuaroVio.Client.Allgemein.Funktionen.Excel;
using QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Regeln aus 003 (QuaroVio.Client.Allgemein), die ohne WPF laufen.
    /// </summary>
    public class Teil003Tests
    {
        /// <summary>
        /// PruefeAnforderung takes a SecureString, so the plain test text is appended character by
        /// character.
        /// </summary>
        private static SecureString sicher(string text)
        {
            var passwort = new SecureString();
            foreach (char zeichen in text)
            {
                passwort.AppendChar(zeichen);
            }
            return passwort;
        }

        /// <summary>
        /// Die Passwortregeln für Groß- und Kleinbuchstaben lesen die Buchstaben der Sprache aus der
        /// Buchstabenliste (QuaroVio.Allgemein.Ressourcen.Buchstaben); ein Umlaut zählt mit.
        /// </summary>
        [Fact]
        public void PasswortregelnErkennenGrossUndKleinbuchstabenDerSprache()
        {
            var grossbuchstaben = new PasswortKomplexitaetGrossbuchstaben();
            var kleinbuchstaben = new PasswortKomplexitaetKleinbuchstaben();

            // "Ä1#" holds one upper-case umlaut, a digit and a symbol, so only the upper-case rule
            // can pass; "ö1#" below is the mirror case for lower case.
            grossbuchstaben.PruefeAnforderung(sicher("Ä1#"));
            kleinbuchstaben.PruefeAnforderung(sicher("Ä1#"));
            Assert.True(grossbuchstaben.ErgebnisPruefung);
            Assert.False(kleinbuchstaben.ErgebnisPruefung);

            grossbuchstaben.PruefeAnforderung(sicher("ö1#"));
            kleinbuchstaben.PruefeAnforderung(sicher("ö1#"));
            Assert.False(grossbuchstaben.ErgebnisPruefung);
            Assert.True(kleinbuchstaben.ErgebnisPruefung);
        }

        /// <summary>
        /// Excel-Ausgabe einer Tabelle in eine feste Datei, ohne Dateiauswahl.
        /// </summary>
        private class ExcelDataGridDatei : ExcelDataGrid
        {
            /// <summary>
            /// The DataTable is handed straight to the base class with the sheet name "Werte".
            /// </summary>
            public ExcelDataGridDatei(DataTable daten, string pfad) : base(daten, "Werte", true)
            {
                _pfadExcelDatei = pfad;
            }

            /// <summary>
            /// Overridden to return true with no further step, so the export runs against the path
            /// set in the constructor.
            /// </summary>
            protected override bool BereiteExportVor()
            {
                return true;
            }
        }

        /// <summary>
        /// Ein negativer Dezimalwert mit Punkt wird unter deutscher Kultur mit seinem Wert
        /// ausgegeben, nicht mit dem Punkt als Tausendertrennzeichen.
        /// </summary>
        [Fact]
        public void ExcelExportSchreibtNegativenDezimalwertUnterDeutscherKultur()
        {
            // The current culture is saved so the finally block can restore it; otherwise later
            // tests on this thread would run under de-DE.
            CultureInfo kultur = CultureInfo.CurrentCulture;
            // A GUID file name keeps concurrent test runs from sharing one file.
            string pfad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                var daten = new DataTable();
                daten.Columns.Add("Wert");
                // The value is stored as the string "-1.5", and the assertion expects -1.5. Under
                // de-DE the '.' is the group separator, so a culture-bound parse that allows group
                // separators would give -15 instead.
                daten.Rows.Add("-1.5");

                new ExcelDataGridDatei(daten, pfad).ExportiereDatenNachExcel();

                using (FileStream strom = File.OpenRead(pfad))
                {
                    var mappe = new XSSFWorkbook(strom);
                    // The single data row is read at row index 1 of the first sheet, cell 0.
                    Assert.Equal(-1.5, mappe.GetSheetAt(0).GetRow(1).GetCell(0).NumericCellValue);
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = kultur;
                File.Delete(pfad);
            }
        }

        /// <summary>
        /// Eine vorhandene größere Datei wird beim Export ersetzt; von ihr bleibt nichts am Ende stehen.
        /// </summary>
        [Fact]
        public void ExcelExportUeberschreibtGroessereDateiGanz()
        {
            string pfad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            try
            {
                // The 1 MiB zero-filled file is far larger than the workbook, so any leftover tail
                // would show in the length check and break the zip.
                File.WriteAllBytes(pfad, new byte[1024 * 1024]);
                var daten = new DataTable();
                daten.Columns.Add("Wert");
                daten.Rows.Add("5");

                new ExcelDataGridDatei(daten, pfad).ExportiereDatenNachExcel();

                Assert.True(new FileInfo(pfad).Length < 1024 * 1024);
                using (FileStream strom = File.OpenRead(pfad))
                {
                    var mappe = new XSSFWorkbook(strom);
                    // The string "5" must come back as a numeric cell with value 5.
                    Assert.Equal(5, mappe.GetSheetAt(0).GetRow(1).GetCell(0).NumericCellValue);
                }
            }
            finally
            {
                File.Delete(pfad);
            }
        }
    }
}
