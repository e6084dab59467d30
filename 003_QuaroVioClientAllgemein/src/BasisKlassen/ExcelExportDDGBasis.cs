using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.IO;
using System.Xml.Linq;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Exports XML records into a copy of a prepared template sheet, starting at a cell given as
    /// "column:row".
    /// </summary>
    public abstract class ExcelExportDDGBasis: ExcelExportBasis
    {
        protected string _originalDatei;
        protected string _xml;
        protected int _startZeile;
        protected int _startSpalte;
        protected string _positionStart;
        protected string _temporaereDatei;

        protected const string DATENTYPINT = "int";
        protected const string DATENTYPDOUBLE = "double";
        protected const string DATENTYPSTRING = "string";
        protected const string DATENTYPDATETIME = "DateTime";


        /// <summary>
        /// Instanziiert die notwendigen Elemente zur Bedienung von Excel im jeweiligen Format (XLS/XLSX).
        /// Speichert das Ergebnis intern nicht ab, so daß die erste Zeile mit Feldnamen verwendet werden kann.
        /// </summary>
        /// <param name="dateiStrom">Der Datenstrom für die erstellte Datei.</param>
        protected abstract void erstelleWorkbook(FileStream dateiStrom);

        /// <summary>
        /// Holt die angegebene Zelle einer Zeile und erstellt sie bei Bedarf.
        /// </summary>
        /// <param name="dataRow">Die Zeile.</param>
        /// <param name="spalte">Die Spalte.</param>
        /// <returns>Das Zellenobjekt</returns>
        protected abstract ICell holeUndErstelleZelle(IRow dataRow, int spalte);


        /// <summary>
        /// Die Exceldatei wird mit Dateinamen und Pfad angezeigt.
        /// </summary>
        public string PfadExport { get => _pfadExcelDatei;  }

        /// <summary>
        /// Parses the XML and the start position immediately, so a malformed XML string or position
        /// throws from the constructor.
        /// </summary>
        public ExcelExportDDGBasis(string pfad, string dateiname, string originalDatei, string xml, string startPosition, string nameDatenblatt)
        {
            _nameExcelDatei = dateiname;
            // The output path is the directory combined with the file name; it is replaced by
            // SchreibeDatenNachExcel if it already exists.
            this._pfadExcelDatei = Path.Combine(pfad, dateiname);
            _originalDatei = originalDatei;
            _xml = xml;
            _positionStart = startPosition;
            // Must run after _positionStart is set, because setzePosition reads it.
            setzePosition();
            _nameDatenblatt = nameDatenblatt;
            _xmlDokument = XDocument.Parse(_xml);
        }

        /// <summary>
        /// Initialised here but always replaced by the parse result in the constructor.
        /// </summary>
        protected XDocument _xmlDokument = new XDocument();

        /// <summary>
        /// Erstellt temporäre Kopie der Originaldatei, damit im Fehlerfall die Originaldatei nicht verändert wird.
        /// </summary>
        /// <returns><c>true</c> Die Erstellung ist gelungen, ansonsten ist <c> false</c></returns>
        private bool erstelleTemporaereDatei()
        {
            bool rueckgabewert = false;
            try
            {
                // File.Copy throws if the target exists, so an existing temporary file makes
                // preparation fail and the export is skipped.
                System.IO.File.Copy(_originalDatei, _temporaereDatei);
                rueckgabewert = true;
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }

            return rueckgabewert;
        }

        /// <summary>
        /// Löscht die temporären Daten.
        /// </summary>
        /// <returns><c>true</c> Die Löschung war erfolgreich, ansonsten <c>false</c></returns>
        private bool loescheTemoraereDatei()
        {
            bool rueckgabewert = false;
            try
            {
                // Reports failure rather than throwing, so cleanup problems do not hide the export
                // result.
                System.IO.File.Delete(_temporaereDatei);
                rueckgabewert = true;
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }

            return rueckgabewert;
        }

        /// <summary>
        /// Extrahiert die Positionsdaten für die erste Datenzelle.
        /// </summary>
        private void setzePosition()
        {
            // Expects "column:row" as zero-based integers, e.g. "2:5" gives column 2, row 5;
            // missing parts or non-numbers throw.
            string[] pos = _positionStart.Split(":".ToCharArray());
            _startSpalte = System.Convert.ToInt32(pos[0]);
            _startZeile = System.Convert.ToInt32(pos[1]);
        }

        /// <summary>
        /// Ermittelt den Datentyp für einen Wert anhängig vom Format in der Zelle.
        /// </summary>
        /// <param name="zahlenformat">Das Zahlenformat der Zelle in Excel</param>
        /// <param name="xElement">Das dem Wert entsprechende Element mit Elementnamen und evtl. Attriubuten aus dem XML des Musters in Excel</param>
        /// <returns></returns>
        protected string ermittleDatentyp(string zahlenformat, XElement xElement)
        {
            string datentyp = string.Empty;
            // This element with the value "P" is always written as text, whatever format the
            // template cell has.
            if(xElement.Name == "anz_inj" && xElement.Value == "P")
            {
                return DATENTYPSTRING;
            }

            // The checks run in sequence and the last matching one wins; the format strings do not
            // overlap, so at most one matches.
            if (zahlenformat == "0;[Red]0" || zahlenformat == "0")
            {
                datentyp = DATENTYPINT;
            }

            if (zahlenformat == "0.0;[Red]0.0" || zahlenformat == "0.00;[Red]0.00" || zahlenformat == "0.0" || zahlenformat == "0.00" || zahlenformat == "##.000" || zahlenformat =="0.##")
            {
                datentyp = DATENTYPDOUBLE;
            }

            if (zahlenformat == "General" || zahlenformat == "@")
            {
                datentyp = DATENTYPSTRING;
            }

            if (zahlenformat == "m/d/yy" || zahlenformat == "m/d/yyyy")
            {
                datentyp = DATENTYPDATETIME;
            }

            // An unknown format returns an empty string, and the value is then not written at all.
            return datentyp;
        }

        /// <summary>
        /// Wandelt eine Zeichenkette in einen vorzeichenbehaftete Ganzzahl (Int32) um.
        /// </summary>
        /// <param name="wert">Der zu wandelnde Wert</param>
        /// <returns>Der berechnete Wert</returns>
        private int rechneStringZuInt(string wert)
        {
            // The cast truncates toward zero, e.g. "7.9" gives 7.
            return (int)rechneStringZuDouble(wert);
        }

        /// <summary>
        /// Wandelt eine Zeichenkette in einen doppelt genauen Gleitkommawert um.
        /// </summary>
        /// <param name="wert">Der zu wandelnde Wert</param>
        /// <returns>Der berechnete Wert</returns>
        private double rechneStringZuDouble(string wert)
        {
            // Parses with '.' as decimal separator under en-GB; a leading sign is accepted.
            return QuaroVio.Allgemein.Funktionen.Umrechner.stringToDouble(
                wert,
                System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign,
                System.Globalization.CultureInfo.CreateSpecificCulture("en-GB")
            );
        }

        protected override bool BereiteExportVor()
        {
            bool rueckgabeWert = true;
            // Without a temporary copy there is nothing to open, so the export stops here.
            if (!erstelleTemporaereDatei())
            {
                rueckgabeWert = false;
            }
            return rueckgabeWert;
        }

        protected override void BereiteExportNach()
        {
            // The result is ignored; a failed delete is only reported.
            loescheTemoraereDatei();
        }

        protected override void InstanziiereExcel()
        {
            // The template is read from the temporary copy, so the original file is never opened;
            // the stream is handed to erstelleWorkbook and not closed here.
            FileStream strom = new FileStream(this._temporaereDatei, FileMode.Open, FileAccess.Read);
            erstelleWorkbook(strom);
            _datenblatt = erstelleDatenblatt(_nameDatenblatt);
        }

        protected override ISheet erstelleDatenblatt(string bezDatenblatt)
        {
            // GetSheet returns null if the template has no sheet of this name, which fails later
            // in holeZeile.
            return _workbook.GetSheet(bezDatenblatt);
        }

        /// <summary>
        /// Schreibt die Daten in eine Exceldatei.
        /// </summary>
        protected override void SchreibeDatenNachExcel()
        {
            try
            {
                int zeilennummer = this._startZeile;
                int spaltennummer;
                // Expects root, then one element per record, then one element per column value.
                foreach (XElement a in _xmlDokument.Elements())
                {
                    //erstmal gibts kein Level-Element, nur die Definition der Spalten und die Zeilen
                    foreach (XElement b in a.Elements())
                    {
                        // Each record starts again at the start column, one row below the previous
                        // record.
                        spaltennummer = _startSpalte;
                        IRow zeile = this.holeZeile(zeilennummer);
                        if (zeile != null)
                        {
                            foreach (XElement c in b.Elements())
                            {
                                string wert = c.Value;
                                // Empty values leave the template cell untouched but still advance
                                // the column.
                                if (!string.IsNullOrEmpty(wert))
                                {
                                    ICell zelle = this.holeUndErstelleZelle(zeile,spaltennummer);
                                    if (zelle != null)
                                    {
                                        // The type comes from the template cell's number format,
                                        // so the template decides how each value is stored.
                                        string datentyp = this.ermittleDatentyp(zelle.CellStyle.GetDataFormatString(), c);
                                        switch (datentyp)
                                        {
                                            case ExcelExportDDGBasis.DATENTYPINT:
                                                zelle.SetCellValue(rechneStringZuInt(wert));
                                                break;
                                            case ExcelExportDDGBasis.DATENTYPDOUBLE:
                                                zelle.SetCellValue(rechneStringZuDouble(wert));
                                                break;
                                            case ExcelExportDDGBasis.DATENTYPSTRING:
                                                zelle.SetCellValue(wert);
                                                break;
                                            case ExcelExportDDGBasis.DATENTYPDATETIME:
                                                DateTime erg;
                                                // A date that does not parse is skipped and the cell
                                                // keeps its template content.
                                                if (DateTime.TryParse(wert, out erg))
                                                {
                                                    zelle.SetCellValue(erg);
                                                }
                                                break;

                                            default:
                                                break;
                                        }

                                    }
                                }
                                spaltennummer++;
                            }
                        }
                        zeilennummer++;
                    }
                }

                // The file is deleted first because CreateNew throws if the target exists.
                if (System.IO.File.Exists(this._pfadExcelDatei))
                {
                    System.IO.File.Delete(this._pfadExcelDatei);
                }

                // The workbook is written to the output path, never to the template or the
                // temporary copy.
                this.schreibeExcelDatei(FileMode.CreateNew, FileAccess.Write, false);
                this.WarExportErfolgreich = true;
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                // Any failure during writing marks the whole export as failed, even if rows were
                // already filled.
                this.WarExportErfolgreich = false;
            }
        }
    }
}
