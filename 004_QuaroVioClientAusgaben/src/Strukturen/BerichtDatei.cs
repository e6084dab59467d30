using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;

namespace QuaroVio.Client.Ausgaben.Strukturen
{
    /// <summary>
    /// Holds report pages as one FixedDocument and prints them or saves them as PDF or RTF.
    /// </summary>
    public class BerichtDatei
    {
        /// <summary>
        /// nimmt das Gesamtdokument auf, wenn mehrere Seiten vorhanden sind
        /// </summary>
        private FixedDocument _dokument;
        /// <summary>
        /// der Name, unter dem die Datei gespeichert werden soll
        /// </summary>
        private string _dateiName;

        /// <summary>
        /// der Name, unter dem die Datei gespeichert werden soll
        /// </summary>
        public string dateiName
        {
            get
            {
                return _dateiName;
            }

            set
            {
                _dateiName = value;
            }
        }

        /// <summary>
        /// erstellt das Objekt ohne Inhalt
        /// </summary>
        /// <param name="dateiname">der Name der Zieldatei</param>
        public BerichtDatei(string dateiname)
        {
            // _dokument stays null, so alsPDFSpeichern, alsRTFSpeichern and berichtDrucken need
            // one of the other constructors.
            dateiName = dateiname;
        }

        /// <summary>
        /// erstellt das Objekt anhand der übergebenen Seite
        /// </summary>
        /// <param name="seite">die Inhalte der Seite der Datei</param>
        /// <param name="dateiname">der Name der Zieldatei</param>
        public BerichtDatei(PageContent seite, string dateiname)
        {
            #region FixedDocument erzeugen
            _dokument = new FixedDocument();

            fuegeSeiteHinzu(seite);
            #endregion

            #region Dateinamen speichern
            dateiName = dateiname;
            #endregion
        }

        /// <summary>
        /// erstellt das Objekt anhand der übergebenen Seiten
        /// </summary>
        /// <param name="seiten">die Inhalte der Seiten der Datei</param>
        /// <param name="dateiname">der Name der Zieldatei</param>
        public BerichtDatei(List<PageContent> seiten, string dateiname)
        {
            #region FixedDocument erzeugen
            _dokument = new FixedDocument();

            foreach (PageContent seite in seiten)
            {
                fuegeSeiteHinzu(seite);
            }
            #endregion

            #region Dateinamen speichern
            dateiName = dateiname;
            #endregion
        }

        /// <summary>
        /// fügt einem FixedDocument eine Seite hinzu
        /// </summary>
        /// <param name="seite">die übergebene Seite</param>
        private void fuegeSeiteHinzu(PageContent seite)
        {
            #region benötigte Objekte zusammenbauen
            // The original page child is painted through a VisualBrush instead of being added
            // directly. A WPF element can have only one parent, and the source page keeps it. The
            // new page takes the child's Height and Width.
            var rect = new Rectangle
            {
                Height = seite.Child.Height,
                Width = seite.Child.Width
            };
            var vis = new VisualBrush(seite.Child);
            rect.Fill = vis;
            var fixedPage = new FixedPage
            {
                Height = seite.Child.Height,
                Width = seite.Child.Width
            };
            fixedPage.Children.Add(rect);

            var pageContent = new PageContent();
            ((IAddChild)pageContent).AddChild(fixedPage);
            #endregion

            #region Seite speichern
            _dokument.Pages.Add(pageContent);
            #endregion
        }

        /// <summary>
        /// speichert die enthaltenen Seiten als PDF-Datei
        /// </summary>
        /// <param name="pfad">der Pfad, in den die Datei gespeichert werden soll</param>
        /// <param name="dateiname">der Dateiname der zu erzeugenden PDF-Datei</param>
        public void alsPDFSpeichern(string pfad, string dateiname)
        {
            #region Package erzeugen und öffnen
            MemoryStream memstream = new MemoryStream();
            // The XPS package is built only in memory, and no temporary file is written.
            Package package = Package.Open(memstream, FileMode.Create);
            #endregion

            #region Daten in MemoryStream speichern
            XpsDocument xpsdoc = new XpsDocument(package);
            XpsDocumentWriter xw = XpsDocument.CreateXpsDocumentWriter(xpsdoc);
            xw.Write(_dokument);
            #endregion

            #region Package schließen
            // The document and the package must be closed before reading, so that the whole XPS
            // content is flushed into memstream.
            xpsdoc.Close();
            package.Close();
            #endregion

            #region aus Memory stream in PDF speichern
            PdfSharp.Xps.XpsModel.XpsDocument doc = PdfSharp.Xps.XpsModel.XpsDocument.Open(memstream);

            // ".pdf" is appended here, so dateiname must be passed without an extension.
            PdfSharp.Xps.XpsConverter.Convert(doc, System.IO.Path.Combine(pfad, dateiname + ".pdf"), 0);
            #endregion

            #region Memory-Stream muss geschlossen werden
            memstream.Close();
            #endregion
        }

        /// <summary>
        /// speichert die enthaltenen Seiten als RTF-Datei
        /// </summary>
        public void alsRTFSpeichern()
        {
            #region aktuelles Objekt in XPS speichern
            FileStream xps = new FileStream(@"c:\programdata\dravator\dpv\test.xps", FileMode.Create);
            Package tmpPackage = Package.Open(xps, FileMode.Create);
            XpsDocument tmpDocument = new XpsDocument(tmpPackage);
            XpsDocumentWriter tmpWriter = XpsDocument.CreateXpsDocumentWriter(tmpDocument);
            tmpWriter.Write(_dokument);
            tmpDocument.Close();
            tmpPackage.Close();
            xps.Close();
            #endregion

            #region Flußdokument erzeugen
            FlowDocument doc = new FlowDocument();
            #endregion

            #region XPS-Datei einlesen
            string path = @"c:\programdata\dravator\dpv\test.xps";
            Package package = Package.Open(path, FileMode.Open, FileAccess.Read);
            #endregion

            #region unbedingt notwendig, um XPS-Datei lesen zu können
            string packageUri = "pack://temp.xps";
            // The package must be registered under this pack URI, or XpsDocument cannot resolve
            // the parts of the package.
            PackageStore.AddPackage(new Uri(packageUri), package);
            #endregion

            #region XPS-Datei öffnen
            XpsDocument xps1 = new XpsDocument(package, CompressionOption.Fast, packageUri);
            IXpsFixedDocumentSequenceReader fixedDocumentSequence = xps1.FixedDocumentSequenceReader;
            Dictionary<string, string> fonts = new Dictionary<string, string>();

            foreach (var fixedDocument in fixedDocumentSequence.FixedDocuments)
            {
                foreach (var page in fixedDocument.FixedPages)
                {
                    while (page.XmlReader.Read())
                    {
                        string pageOuterXml = page.XmlReader.ReadOuterXml();
                        string fontImg = String.Empty;

                        #region extrahiere die Schriften aus der XPS-Datei
                        foreach (var font in page.Fonts)
                        {
                            string name = Helper.GetFileName(font.Uri);

                            fontImg = String.Format(@"{0}\{1}",
                                        System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                                        name);

                            // Keyed by the original font URI, so each font is written to disk once
                            // even if several pages use it.
                            if (!fonts.ContainsKey(font.Uri.OriginalString))
                            {
                                fonts.Add(font.Uri.OriginalString, fontImg);
                                Helper.SaveToDisk(font, fontImg);
                            }
                        }
                        #endregion

                        foreach (var image in page.Images)
                        {
                        }

                        #region ersetze den Font-Pfad
                        // Points the FontUri attributes at the extracted files, so XamlReader can
                        // load the page without the package.
                        foreach (var item in fonts)
                        {
                            pageOuterXml = Helper.ReplaceAttribute(pageOuterXml, "FontUri", item.Key, item.Value);
                        }
                        #endregion
                        FixedPage fp = XamlReader.Load(new MemoryStream(Encoding.UTF8.GetBytes(pageOuterXml))) as FixedPage;

                        #region erstelle FlowDocument
                        BlockUIContainer uiContainer = new BlockUIContainer
                        {
                            Child = fp
                        };
                        doc.Blocks.Add(uiContainer);
                        #endregion
                    }
                }
            }
            xps1.Close();
            PackageStore.RemovePackage(new Uri(packageUri));
            package.Close();
            #endregion

            #region RTF-Datei schreiben
            TextRange range = new TextRange(doc.ContentStart, doc.ContentEnd);

            // The RTF file is written only if the range supports the RTF format, named after the
            // report (".rtf" appended, as for PDF) in the folder of the temporary XPS file.
            if (range.CanSave(System.Windows.DataFormats.Rtf))
            {
                using (FileStream fs = new FileStream(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), dateiName + ".rtf"), FileMode.Create))
                {
                    range.Save(fs, System.Windows.DataFormats.Rtf);
                }
            }
            #endregion
        }

        /// <summary>
        /// druckt das zu erzeugende Dokument
        /// </summary>
        /// <param name="druckerDialog">Dialog zur Druckerauswahl</param>
        /// <param name="druckAusgabe">Bezeichnung der Ausgabe innerhalb der Systemdrucker</param>
        public void berichtDrucken(PrintDialog druckerDialog, string druckAusgabe)
        {
            // druckAusgabe is the job description shown in the printer queue.
            druckerDialog.PrintDocument(_dokument.DocumentPaginator, druckAusgabe);
        }
    }
}
