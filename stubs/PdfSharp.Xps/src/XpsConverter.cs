// Stand-in für PdfSharp.Xps (XPS-nach-PDF-Wandler zu PDFsharp 1.x), der nicht bezogen werden kann:
// nur die Mitglieder, die der Client aufruft (BerichtDatei.alsPDFSpeichern). Eigener Code: jede Seite
// des XPS-Dokuments wird mit WPF als Bild gezeichnet und mit PDFsharp (NuGet) als PDF-Seite gespeichert.
using System;
using System.IO;
using System.IO.Packaging;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace PdfSharp.Xps
{
    public static class XpsConverter
    {
        /// <summary>
        /// Unlike PdfSharp.Xps, which translates XPS content into PDF drawing operations, each page
        /// here becomes a PNG at 150 dpi, so a page 793.7 by 1122.5 WPF units wide gives a 1241 by
        /// 1754 pixel image and the PDF holds no selectable text.
        /// </summary>
        private const double AUFLOESUNG = 150;

        /// <summary>
        /// Wandelt das Dokument mit dem Index docIndex der XPS-Dokumentfolge in eine PDF-Datei
        /// </summary>
        public static void Convert(XpsModel.XpsDocument xpsDocument, string pdfFilename, int docIndex)
        {
            Stream strom = xpsDocument.Strom;
            strom.Position = 0;
            Package paket = Package.Open(strom, FileMode.Open, FileAccess.Read);
            string paketUri = "pack://pdfsharpxps" + Guid.NewGuid().ToString("N") + ".xps";
            Uri uri = new Uri(paketUri);
            PackageStore.AddPackage(uri, paket);
            try
            {
                using (System.Windows.Xps.Packaging.XpsDocument xps = new System.Windows.Xps.Packaging.XpsDocument(paket, CompressionOption.NotCompressed, paketUri))
                using (PdfDocument pdf = new PdfDocument())
                {
                    FixedDocumentSequence folge = xps.GetFixedDocumentSequence();
                    DocumentPaginator seiten = folge.References[docIndex].GetDocument(false).DocumentPaginator;
                    for (int i = 0; i < seiten.PageCount; i++)
                    {
                        DocumentPage seite = seiten.GetPage(i);
                        Size groesse = seite.Size;
                        RenderTargetBitmap bild = new RenderTargetBitmap(
                            (int)Math.Ceiling(groesse.Width * AUFLOESUNG / 96), (int)Math.Ceiling(groesse.Height * AUFLOESUNG / 96),
                            AUFLOESUNG, AUFLOESUNG, PixelFormats.Pbgra32);
                        bild.Render(seite.Visual);

                        PngBitmapEncoder kodierer = new PngBitmapEncoder();
                        kodierer.Frames.Add(BitmapFrame.Create(bild));
                        using (MemoryStream png = new MemoryStream())
                        {
                            kodierer.Save(png);
                            png.Position = 0;
                            PdfPage pdfSeite = pdf.AddPage();
                            // WPF misst in 1/96 Zoll, PDF in 1/72 Zoll
                            pdfSeite.Width = XUnit.FromPoint(groesse.Width * 72 / 96);
                            pdfSeite.Height = XUnit.FromPoint(groesse.Height * 72 / 96);
                            using (XGraphics grafik = XGraphics.FromPdfPage(pdfSeite))
                            using (XImage xbild = XImage.FromStream(png))
                            {
                                grafik.DrawImage(xbild, 0, 0, pdfSeite.Width.Point, pdfSeite.Height.Point);
                            }
                        }
                    }
                    pdf.Save(pdfFilename);
                }
            }
            finally
            {
                PackageStore.RemovePackage(uri);
                paket.Close();
            }
        }
    }
}
