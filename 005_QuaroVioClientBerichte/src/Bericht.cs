/*
 * Turns a WPF FixedDocument into an XPS file by passing its DocumentPaginator to an
 * XpsDocumentWriter. It also builds a FixedPage from XAML embedded as a manifest resource of this
 * assembly, with the page language taken from the user configuration. SaveAsXps and Speichern
 * perform the same write: SaveAsXps is an instance method that returns 0 in every case, and
 * Speichern is static and returns nothing.
 */
using System.Reflection;
using System.Windows;

namespace QuaroVio.Client.Berichte
{
    using System.Windows.Documents;
    using System.IO;
    using System.Windows.Markup;
    using System.Windows.Xps.Packaging;
    using QuaroVio.Client.Allgemein.Funktionen;

    public class Bericht
    {
        public int SaveAsXps(FixedDocument myFixedDocument, string dateiname)
        {
            var _dpm = myFixedDocument.DocumentPaginator;
            var _container = new XpsDocument(dateiname, FileAccess.Write);
            var _xpsdm = XpsDocument.CreateXpsDocumentWriter(_container);
            _xpsdm.Write(_dpm);
            // Closing the package commits its parts to the file; until then the file is not a
            // complete XPS document.
            _container.Close();
            return 0;
        }

        /// <summary>
        /// Hole den im Desktop konfigurierten Bericht
        /// </summary>
        /// <param name="resource"> hier wird der Pfad für das xaml übergeben</param>
        public static FixedPage holeBericht(string resource)
        {
            // OxyPlot.Wpf.dll must be in the program directory, or GetAssemblyName throws.
            var exepath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string AssemblyName = System.Reflection.AssemblyName.GetAssemblyName(exepath + "\\OxyPlot.Wpf.dll").ToString();
            var assembly = System.Reflection.Assembly.Load(AssemblyName);
            // The name is looked up among the executing assembly's manifest resources. An unknown
            // name gives a null stream, which makes XamlReader.Load throw.
            var stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resource); // Hole über MainnAssembly Manifest
            // The cast throws if the root element of the XAML is not a FixedPage.
            FixedPage grid = (FixedPage)XamlReader.Load(stream);
            // Setting Language makes bindings in the page format dates and numbers for the
            // configured culture.
            grid.Language = XmlLanguage.GetLanguage(BenutzerKonfiguration.LadeSpracheinstellung());      //  Einstellung einstellen
            return grid;
        }

        public static void Speichern(FixedDocument dokument, string dateiname)
        {
            var _dpm = dokument.DocumentPaginator;
            var _container = new XpsDocument(dateiname, FileAccess.Write);
            var _xpsdm = XpsDocument.CreateXpsDocumentWriter(_container);
            _xpsdm.Write(_dpm);
            _container.Close();
        }
    }
}
