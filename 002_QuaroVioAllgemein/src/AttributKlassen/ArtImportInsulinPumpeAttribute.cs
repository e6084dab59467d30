/*
 * Marks a class with one artEinlesenPumpe value, passed to the only constructor and exposed
 * through the settable artImport property. The attribute may appear once per class and is not
 * inherited.
 */
using System;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Allgemein.AttributKlassen
{
    [AttributeUsage (AttributeTargets.Class,
        Inherited = false,
        AllowMultiple = false)]
    public class ArtImportInsulinPumpeAttribute : Attribute
    {
        private AuflistungenInsulinTherapie.artEinlesenPumpe _artImport;

        public AuflistungenInsulinTherapie.artEinlesenPumpe artImport
        {
            get { return _artImport; }
            set { _artImport = value; }
        }

        public ArtImportInsulinPumpeAttribute (AuflistungenInsulinTherapie.artEinlesenPumpe importArt)
        {
            artImport = importArt;
        }
    }
}
