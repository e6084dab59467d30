using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Client.Allgemein.Funktionen.DateiAuswahl;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Globalization;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Allgemeine Basisklasse zum Export von Daten aus dem Programm in eine Excel-Datei.
    /// </summary>
    public abstract partial class ExcelExportAllgemeinBasis: ExcelExportBasis
    {
        /// <summary>
        /// Der Zellenstil zur Verwendung für numerische Werte ohne Nachkomastellem
        /// </summary>
        protected ICellStyle _stilNumerisch;

        /// <summary>
        /// Der Zellenstil zur Verwendung für numerische Werte mit Nachkomastellem
        /// </summary>
        protected ICellStyle _stilDouble;

        /// <summary>
        /// Schreibt einen Wert in eine angegebene Zelle einer Zeile.
        /// </summary>
        /// <param name="zeile">Die Zeile.</param>
        /// <param name="spaltennummer">Die Spalte der auszugebenden Zelle der Zeile.</param>
        /// <param name="wert">Der auszugebende Wert.</param>
        protected void schreibeWertInZelle(IRow zeile, int spaltennummer, string wert)
        {
            // Writes the value as text without type detection.
            schreibeWertInZelle(zeile,spaltennummer, wert, false);
        }

        /// <summary>
        /// Schreibt einen Wert in eine angegebene Zelle einer Zeile.
        /// </summary>
        /// <param name="zeile">Die Zeile.</param>
        /// <param name="spaltennummer">Die Spalte der auszugebenden Zelle der Zeile.</param>
        /// <param name="wert">Der auszugebende Wert.</param>
        /// <param name="datentyp">Gibt an, ob der Datentyp des Wertes ermittelt und entsprechend zugeordnet werden soll.</param>
        protected void schreibeWertInZelle(IRow zeile, int spaltennummer, string wert, bool datentyp)
        {
            // With the default CREATE_NULL_AS_BLANK policy a missing cell is created, so null only
            // arises from an overriding implementation.
            ICell zelle = holeZelle(zeile, spaltennummer);
            if (zelle != null)
            {
                if (datentyp)
                {
                    // The type is derived from the string content, not from the target cell's
                    // format.
                    AuflistungenAllgemein.datentypen typ = QuaroVio.Allgemein.Erweiterungen.ErweiterungZeichenkette.Datentyp(wert);
                    switch (typ)
                    {
                        case AuflistungenAllgemein.datentypen.System_Boolean:
                            // Parse throws when the text differs from what Datentyp detected; the
                            // exception propagates to the caller.
                            zelle.SetCellValue(bool.Parse(wert));
                            break;
                        case AuflistungenAllgemein.datentypen.System_Int:
                            zelle.SetCellValue(int.Parse(wert));
                            break;
                        case AuflistungenAllgemein.datentypen.System_Double:
                            double erg;
                            // A leading sign is accepted, but thousands separators are rejected, so
                            // a value like "1,000.5" goes to the fallback branch.
                            NumberStyles zahlenstil = NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign;
                            // With en-GB the decimal point is '.', so "5.25" parses to 5.25.
                            System.Globalization.CultureInfo ci = CultureInfo.CreateSpecificCulture("en-GB");
                            if (double.TryParse(wert, zahlenstil, ci, out erg))
                            {
                                zelle.SetCellValue(erg);
                                zelle.CellStyle = this._stilDouble;
                            }
                            else
                            {
                                // The fallback parses with the current culture and keeps the
                                // cell's existing style rather than _stilDouble; it throws if that
                                // also fails.
                                zelle.SetCellValue(double.Parse(wert));
                                zelle.SetCellType(CellType.Numeric);
                            }
                            break;
                        case AuflistungenAllgemein.datentypen.System_DateTime:
                            // Dates are written as text in the short date format of the current
                            // culture, not as a numeric date value.
                            zelle.SetCellValue(DateTime.Parse(wert).ToShortDateString());
                            break;
                        case AuflistungenAllgemein.datentypen.System_String:
                            zelle.SetCellValue(wert);
                            break;
                        // Any other detected type leaves the cell empty.
                        default:
                            break;
                    }
                }
                else
                {
                    zelle.SetCellValue(wert);
                }
            }
        }

        /// <summary>
        /// Erstellt eine Dateiauswahl und lädt das vom Anwender ausgewählte Verzeichnis und den Dateinamen.
        /// </summary>
        /// <returns><c>true</c> - es wurde ein Dateiname ausgewählt, ansonsten <c>false</c></returns>
        protected bool waehleDateinamen()
        {
            DateiAuswahlExcel da = new DateiAuswahlExcel();
            string okBeendeDialog = da.WaehleDateinamen();
            // A null or empty result means the dialog was cancelled; _pfadExcelDatei is then left
            // unchanged.
            if (!string.IsNullOrEmpty(okBeendeDialog))
            {
                _pfadExcelDatei = okBeendeDialog;
            }
            else
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Instanziiert die notwendigen Elemente zur Bedienung von Excel im XLSX-Format.
        /// Erstellt ein erstes Datenblatt. Erstellt Zellenstile zur Darstellung der Zellen.
        /// </summary>
        protected override void InstanziiereExcel()
        {
            // Always produces an XLSX workbook, so the target path should carry an .xlsx
            // extension.
            _workbook = new XSSFWorkbook();
            // The sheet must exist before erstelleZellStile, which the derived class uses to build
            // styles on this workbook.
            _datenblatt = erstelleDatenblatt(_nameDatenblatt);
            erstelleZellStile();
        }

        /// <summary>
        /// Erstellt ein Datenblatt in der Exceldatei.
        /// </summary>
        /// <param name="bezDatenblatt">Die Bezeichnung des Datenblattes.</param>
        /// <returns>Das angelegte Datenblatt</returns>
        protected override ISheet erstelleDatenblatt(string bezDatenblatt)
        {
            // CreateSheet throws if a sheet of that name already exists in the workbook.
            return _workbook.CreateSheet(bezDatenblatt);
        }
    }
}
