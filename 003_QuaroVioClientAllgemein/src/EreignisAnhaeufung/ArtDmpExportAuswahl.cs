/*
 * Holds the DMP export type chosen by the caller. The type is set once in the constructor and can
 * only be read afterwards, so each choice needs a new instance.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenDmp;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung {
    public class ArtDmpExportAuswahl {

        /**************************************************************************
         * Properties
         **************************************************************************/
        private artDmpExport _dmpExportArt;
        public artDmpExport dmpExportArt {
            get {
                return _dmpExportArt;
            }
            // The setter is private, so only the constructor writes the value.
            private set {
                _dmpExportArt = value;
            }
        }

        
        public ArtDmpExportAuswahl(artDmpExport dmpExportArt) {
            this.dmpExportArt = dmpExportArt;
        }
    }
}
