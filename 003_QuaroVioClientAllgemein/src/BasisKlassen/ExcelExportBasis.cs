using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.IO;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Allgemeine Basisklasse zum Export von Daten aus dem Programm in eine Excel-Datei.
    /// </summary>
    public abstract class ExcelExportBasis
    {
        /// <summary>
        /// Steht für die Mappe.
        /// </summary>
        protected IWorkbook _workbook;

        /// <summary>
        /// Steht für das Arbeitsblatt.
        /// </summary>
        protected ISheet _datenblatt;

        /// <summary>
        /// Die Bezeichnung des einen auszugebenden Datenblattes.
        /// </summary>
        protected string _nameDatenblatt;

        /// <summary>
        /// Der Pfad für die Ausgabedatei.
        /// </summary>
        protected string _pfadExcelDatei;

        /// <summary>
        /// Der Name der Exceldatei
        /// </summary>
        protected string _nameExcelDatei;

        /// <summary>
        /// Gibt an, ob der Export erfolgreich durchgeführt wurde.
        /// </summary>
        private bool _warExportErfolgreich;

        /// <summary>
        /// Instanziiert die notwendigen Elemente zur Bedienung von Excel im jeweiligen Format (XLS/XLSX).
        /// </summary>
        protected abstract void InstanziiereExcel();

        /// <summary>
        /// Schreibt die Daten in die Exceldatei.
        /// </summary>
        protected abstract void SchreibeDatenNachExcel();

        /// <summary>
        /// Legt die hinreichenden Eigenschaften fest, die vor dem Export erfüllt sein müssen.
        /// </summary>
        /// <returns></returns>
        protected abstract bool BereiteExportVor();

        /// <summary>
        /// Ergreift nach dem Export ggfls. notwendige Aktivitäten.
        /// </summary>
        protected abstract void BereiteExportNach();

        /// <summary>
        /// Erstellt ein Datenblatt in der Exceldatei.
        /// </summary>
        /// <param name="bezDatenblatt">Die Bezeichnung des Datenblattes.</param>
        /// <returns>Das angelegte Datenblatt</returns>
        protected abstract ISheet erstelleDatenblatt(string bezDatenblatt);

        /// <summary>
        /// Gibt an, ob der Export erfolgreich durchgeführt wurde.
        /// </summary>
        public bool WarExportErfolgreich
        {
            get => _warExportErfolgreich;
            set => _warExportErfolgreich = value;
        }

        /// <summary>
        /// Führt den Export der Daten in eine xls-Datei durch.
        /// Mit Standardwerten: Pfad, Überschreiben
        /// </summary>
        public void ExportiereDatenNachExcel()
        {
            // When preparation fails, nothing is created and BereiteExportNach is not called, so
            // no cleanup runs.
            if (!BereiteExportVor())
            {
                this.WarExportErfolgreich = false;
                return;
            }
            // The order is fixed: the workbook must exist before data is written, and cleanup must
            // come after the file is written.
            InstanziiereExcel();
            // WarExportErfolgreich is set only by implementations; this method leaves it unchanged
            // on the success path.
            SchreibeDatenNachExcel();
            // Called even if SchreibeDatenNachExcel caught an error internally, so cleanup always
            // follows a started export.
            BereiteExportNach();
        }

        /// <summary>
        /// Schreibt die beschriebene Mappe in die angegebene Exceldatei
        /// </summary>
        /// <param name="modus">Der Modus, in dem die Datei angelegt/aufgerufen werden soll.</param>
        protected void schreibeExcelDatei(FileMode modus)
        {
            // ReadWrite access is the default for callers that only pass the mode.
            schreibeExcelDatei(modus, FileAccess.ReadWrite);
        }

        /// <summary>
        /// Schreibt die beschriebene Mappe in die angegebene Exceldatei
        /// </summary>
        /// <param name="modus">Der Modus, in dem die Datei angelegt/aufgerufen werden soll.</param>
        /// <param name="zugriff">Der Zugriffsmodus auf die Datei.</param>
        protected void schreibeExcelDatei(FileMode modus, FileAccess zugriff)
        {
            schreibeExcelDatei(modus, zugriff, false);
        }

        /// <summary>
        /// Schreibt die beschriebene Mappe in die angegebene Exceldatei
        /// </summary>
        /// <param name="modus">Der Modus, in dem die Datei angelegt/aufgerufen werden soll.</param>
        /// <param name="zugriff">Der Zugriffsmodus auf die Datei.</param>
        /// <param name="leaveOpen">Gibt an, dass das Schließen des FileStream nach dem Schreiben vermieden werden soll.</param>
        protected void schreibeExcelDatei(FileMode modus, FileAccess zugriff, bool leaveOpen)
        {
            // The using block disposes the stream after writing, so leaveOpen only affects the
            // workbook's own handling of it.
            using (FileStream datei = new FileStream(this._pfadExcelDatei, modus, zugriff))
            {
                this._workbook.Write(datei, leaveOpen);
            }
        }

        /// <summary>
        /// Hole aus dem die angegebene Zeile. Wenn die angegebene Zeile nicht existiert wird sie erstellt.
        /// Es handelt sich ausschlieslich um die Zeile des Datenblattes.
        /// </summary>
        /// <param name="zeilennummer">Die Nummer der zu holenden Zeile</param>
        /// <returns>die gewünschte Zeile</returns>
        protected IRow holeZeile(int zeilennummer)
        {
            // Always works on _datenblatt; use the overload with a sheet for any other sheet.
            return holeZeile(zeilennummer, _datenblatt);
        }

        /// <summary>
        /// Hole aus dem das Datenblatt die angegebene Zeile. Wenn die angegebene Zeile nicht existiert wird sie erstellt.
        /// </summary>
        /// <param name="zeilennummer">Die Nummer der zu holenden Zeile</param>
        /// <param name="sheet">Das zu verwendende Datenblatt</param>
        /// <returns>die gewünschte Zeile</returns>
        protected IRow holeZeile(int zeilennummer, ISheet sheet)
        {
            // GetRow returns null for an absent row, which is created here so callers always get a
            // row.
            IRow zeile = sheet.GetRow(zeilennummer);
            if (zeile == null)
            {
                zeile = sheet.CreateRow(zeilennummer);
            }
            return zeile;
        }

        /// <summary>
        /// Hole die angegebene Zelle der Zeile. Die Zelle, die nicht existiert wird erstellt.
        /// Der Wert <see cref="MissingCellPolicy.CREATE_NULL_AS_BLANK" /> wird für den Aufruf von <see cref="holeZelle(IRow, int, MissingCellPolicy)"/> verwendet.
        /// </summary>
        /// <param name="zeile">Die Zeile, in der eine Zelle geholt werden soll.</param>
        /// <param name="spalte">Die Spalte.</param>
        /// <returns>Das Zellenobjekt</returns>
        protected ICell holeZelle(IRow zeile, int spalte)
        {
            // CREATE_NULL_AS_BLANK creates a missing cell, so this overload does not return null
            // for a valid column.
            return holeZelle(zeile,spalte,MissingCellPolicy.CREATE_NULL_AS_BLANK);
        }

        /// <summary>
        /// Hole die angegebene Zelle der Zeile. Setzt der Aufrufer <see cref="MissingCellPolicy.CREATE_NULL_AS_BLANK" /> wird die Zelle, die nicht existiert erstellt.
        /// Die anderen Werte haben folgende Bedeutung:
        /// <list type="bullet">
        /// <item> <see cref="MissingCellPolicy.RETURN_NULL_AND_BLANK" /> RETURN_NULL_AND_BLANK</item> 
        /// <item> <see cref="MissingCellPolicy.RETURN_BLANK_AS_NULL" /> Wie bei RETURN_NULL_AND_BLANK</item> 
        /// <item> <see cref="MissingCellPolicy.CREATE_NULL_AS_BLANK" /> CREATE_NULL_AS_BLANK</item>
        /// </list>
        /// </summary>
        /// <param name="zeile">Die Zeile, in der eine Zelle geholt werden soll.</param>
        /// <param name="spalte">Die Spalte.</param>
        /// <param name="missingCellPolicy">Das Verhalten, wenn eine Zelle nicht existiert.</param>
        /// <returns>Das Zellenobjekt</returns>
        protected ICell holeZelle(IRow zeile, int spalte, MissingCellPolicy missingCellPolicy)
        {
            // With the RETURN_* policies the result can be null, and callers must check it.
            return zeile.GetCell(spalte, missingCellPolicy);
        }

    }
}
