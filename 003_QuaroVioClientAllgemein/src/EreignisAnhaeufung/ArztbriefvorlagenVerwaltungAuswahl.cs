/*
 * Wraps one letter template (Wordvorlagen) so it can be passed around as a single selection
 * object. The property stays null after the parameterless constructor until a caller sets it.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung {
    public class ArztbriefvorlagenVerwaltungAuswahl {
        /**************************************************************************
         * Properties
         **************************************************************************/

        private Wordvorlagen _arztbriefvorlage;
        public Wordvorlagen Arztbriefvorlage {
            get {
                return _arztbriefvorlage;
            }
            // The setter is public, so the object built with the parameterless constructor can
            // receive its template later.
            set {
                _arztbriefvorlage = value;
            }
        }


        /**************************************************************************
         * Methoden
         **************************************************************************/
        public ArztbriefvorlagenVerwaltungAuswahl() { }

        /// <summary>
        /// Sets the template through the property, so a null argument is stored as null.
        /// </summary>
        public ArztbriefvorlagenVerwaltungAuswahl(Wordvorlagen vorlage) {
            this.Arztbriefvorlage = vorlage;
        }
    }
}
