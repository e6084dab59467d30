/*
 * Carries the settings for one import: the import type, the path that holds the data, and
 * optionally the path of a file to be prepared first. The two-argument constructor passes an empty
 * string for the last value, so callers can test for an empty path instead of null.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung {
    public class ArtImportAuswahl {

        /**************************************************************************
         * Autoimplemented Properties
         **************************************************************************/
        public artImport importArt {
            get;
            set;
        }

        /// <summary>
        /// The path holding the data the import reads from. It is stored exactly as passed, with no
        /// check.
        /// </summary>
        public string pfadMitDaten {
            get;
            set;
        }

        /// <summary>
        /// falls Der Import die Datenbank nutzt, liegt die aufzubereitende Datei in DataImport
        /// </summary>
        public string importDateiAufbereitung {
            get;
            set;
        }


        /**************************************************************************
         * Methoden
         **************************************************************************/
        public ArtImportAuswahl(artImport artDesImports, string datenPfad)
            : this(artDesImports, datenPfad, string.Empty) { }

        /// <summary>
        /// Stores the three values unchanged. No argument is checked.
        /// </summary>
        public ArtImportAuswahl(artImport artDesImports, string datenPfad, string pfadImportDateiAufbereitung) {
            importArt = artDesImports;
            pfadMitDaten = datenPfad;
            importDateiAufbereitung = pfadImportDateiAufbereitung;
        }
    }
}
