/*
 * Language and colour share two private helpers that differ only in element key and default. Each
 * load reopens the file and each save rewrites it, so nothing is cached between calls.
 */
using System;
using System.IO;
using System.Xml.Linq;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Client.Allgemein.Funktionen
{
    /// <summary>
    /// Einstellungen des angemeldeten Windows-Benutzers (Sprache und Hintergrundfarbe), gespeichert
    /// in einer Datei im Anwendungsdatenordner des Benutzers. Ist eine Einstellung dort nicht
    /// gespeichert, gilt die der Konfigurationsdatei des Programms, sonst der Standardwert.
    /// </summary>
    public static class BenutzerKonfiguration
    {
        const string SCHLUESSELSPRACHE = "EinstellungSprache";
        const string SCHLUESSELFARBE = "Hintergrundfarbe";
        const string STANDARDSPRACHE = "de-DE";
        const string STANDARDFARBE = "braun";
        const string ELEMENTWURZEL = "Benutzerkonfiguration";

        private static string pfadDatei
        {
            // Rebuilt on every access from the user's application data folder, for example
            // AppData\Roaming\QuaroVio\Benutzerkonfiguration.xml.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "QuaroVio", "Benutzerkonfiguration.xml"); }
        }

        public static string LadeSpracheinstellung()
        {
            return ladeWert(SCHLUESSELSPRACHE, STANDARDSPRACHE);
        }

        public static void SpeichereSpracheinstellung(string sprache)
        {
            speichereWert(SCHLUESSELSPRACHE, sprache);
        }

        public static string LadeFarbeinstellung()
        {
            return ladeWert(SCHLUESSELFARBE, STANDARDFARBE);
        }

        public static void SpeichereFarbeinstellung(string farbe)
        {
            speichereWert(SCHLUESSELFARBE, farbe);
        }

        private static string ladeWert(string schluessel, string standardwert)
        {
            string wert = null;
            // The explicit string cast of a missing element yields null instead of throwing, so an
            // absent key falls through to the program configuration.
            if (File.Exists(pfadDatei))
                wert = (string)XDocument.Load(pfadDatei).Root.Element(schluessel);
            // An empty stored value also counts as unset, so saving an empty string brings back
            // the fallback value.
            if (string.IsNullOrEmpty(wert))
                wert = Konfiguration.ladeEinstellung(schluessel);
            return string.IsNullOrEmpty(wert) ? standardwert : wert;
        }

        private static void speichereWert(string schluessel, string wert)
        {
            // Loading the existing file keeps the other setting when only one is saved.
            XDocument dokument = File.Exists(pfadDatei) ? XDocument.Load(pfadDatei) : new XDocument(new XElement(ELEMENTWURZEL));
            // Adds the element if it is absent, replaces its value if present, and removes it when
            // wert is null.
            dokument.Root.SetElementValue(schluessel, wert);
            // Creates the QuaroVio folder before the first save and does nothing if it already
            // exists.
            Directory.CreateDirectory(Path.GetDirectoryName(pfadDatei));
            dokument.Save(pfadDatei);
        }
    }
}
