// Stand-in für PdfSharp.Xps (XPS-nach-PDF-Wandler zu PDFsharp 1.x), der nicht bezogen werden kann:
// nur die Mitglieder, die der Client aufruft (BerichtDatei.alsPDFSpeichern). Eigener Code.
using System.IO;

namespace PdfSharp.Xps.XpsModel
{
    /// <summary>
    /// Ein geöffnetes XPS-Dokument (der Datenstrom bleibt offen, bis der Aufrufer ihn schließt)
    /// </summary>
    public class XpsDocument
    {
        private XpsDocument(Stream strom)
        {
            Strom = strom;
        }

        internal Stream Strom { get; }

        public static XpsDocument Open(Stream stream)
        {
            return new XpsDocument(stream);
        }
    }
}
