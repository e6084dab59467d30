// Ersatz für die Word-Interop-Bibliothek (Microsoft.Office.Interop.Word): die Schnittstellen und
// Aufzählungen, die WordSerienbrief und VmWordVorlageBearbeiten nennen, mit nur den benutzten Gliedern.
// Word ist ein Wirtsprogramm und hier nicht vorhanden: new Application() wirft, wie ohne installiertes
// Word, eine COMException "Klasse nicht registriert". Methoden, die der Code mit und ohne ref ruft, gibt
// es in beiden Formen. Aufzählungswerte wie in der Word-Referenz. Eigener Code.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
        Documents Documents { get; }
        bool Visible { get; set; }
        Document ActiveDocument { get; }
        Window ActiveWindow { get; }
        WdAlertLevel DisplayAlerts { get; set; }
        Dialogs Dialogs { get; }
        bool ScreenUpdating { get; set; }
        void Quit();
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    [ComImport, Guid("00020970-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    /// <summary>
    /// Die Klasse hinter new Application(): ohne Word nicht anlegbar.
    /// </summary>
    public class ApplicationClass
    {
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        /// <summary>
        /// Unlike the Word interop library, where new Application() starts or connects to Word
        /// through COM, this constructor always throws a COMException with REGDB_E_CLASSNOTREG, so
        /// every attempt fails as on a machine without Word, and the class implements none of the
        /// Word interfaces.
        /// </summary>
        public ApplicationClass()
        {
            throw new COMException("Word ist nicht vorhanden (Klasse nicht registriert).", REGDB_E_CLASSNOTREG);
        }
    }

    public interface _Document
    {
        MailMerge MailMerge { get; }
        string Path { get; }
        bool Saved { get; set; }
        Application Application { get; }
        Sections Sections { get; }
        Range Content { get; }
        void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null);
        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
        void SaveAs(object FileName, object FileFormat);
        void Save();
        void PrintOut();
        void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName,
            ref object From, ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType,
            ref object PrintToFile, ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint,
            ref object PrintZoomColumn, ref object PrintZoomRow, ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight);
    }

    public interface Document : _Document
    {
    }

    public interface Documents : IEnumerable
    {
        Document Open(object FileName);
        Document Add();
    }

    public interface MailMerge
    {
        WdMailMergeMainDocType MainDocumentType { get; set; }
        WdMailMergeDestination Destination { get; set; }
        bool SuppressBlankLines { get; set; }
        MailMergeDataSource DataSource { get; }
        void OpenDataSource(string Name, object Format, object ConfirmConversions, object ReadOnly, object LinkToSource,
            object AddToRecentFiles, object PasswordDocument, object PasswordTemplate, object Revert,
            object WritePasswordDocument, object WritePasswordTemplate, object Connection, object SQLStatement,
            object SQLStatement1, object OpenExclusive, object SubType);
        void Execute(object Pause);
    }

    public interface MailMergeDataSource
    {
        int FirstRecord { get; set; }
        int LastRecord { get; set; }
    }

    public interface Window
    {
        View View { get; }
    }

    public interface View
    {
        WdViewType Type { get; set; }
    }

    public interface Dialogs
    {
        Dialog this[WdWordDialog Index] { get; }
    }

    public interface Dialog
    {
        int Show(ref object TimeOut);
    }

    public interface Sections
    {
        int Count { get; }
        Section this[int Index] { get; }
    }

    public interface Section
    {
        Range Range { get; }
        PageSetup PageSetup { get; }
        HeadersFooters Headers { get; }
        HeadersFooters Footers { get; }
    }

    public interface PageSetup
    {
        int DifferentFirstPageHeaderFooter { get; set; }
        float BottomMargin { get; set; }
        float TopMargin { get; set; }
        float LeftMargin { get; set; }
        float RightMargin { get; set; }
    }

    public interface HeadersFooters
    {
        HeaderFooter this[WdHeaderFooterIndex Index] { get; }
    }

    public interface HeaderFooter
    {
        bool Exists { get; }
        Range Range { get; }
    }

    /// <summary>
    /// Range.Text is read-only in this stub, while in Word it can also be set.
    /// </summary>
    public interface Range
    {
        int End { get; set; }
        string Text { get; }
        void Copy();
        void PasteAndFormat(WdRecoveryType Type);
    }

    public enum WdMailMergeMainDocType
    {
        wdFormLetters = 0
    }

    public enum WdViewType
    {
        wdPrintView = 3
    }

    public enum WdMailMergeDestination
    {
        wdSendToNewDocument = 0
    }

    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0
    }

    public enum WdAlertLevel
    {
        wdAlertsNone = 0
    }

    public enum WdWordDialog
    {
        wdDialogFilePrint = 88
    }

    public enum WdSaveFormat
    {
        wdFormatDocumentDefault = 16,
        wdFormatPDF = 17
    }

    public enum WdHeaderFooterIndex
    {
        wdHeaderFooterPrimary = 1,
        wdHeaderFooterFirstPage = 2
    }

    public enum WdRecoveryType
    {
        wdFormatOriginalFormatting = 16
    }
}
