/*
 * Defines artProtokoll with import = 0 and datenintegritaet = 1, each tied to one
 * Woerterbucheintrag key.
 */
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenProtokoll
    {
        #region Enum

        /// <summary>
        /// Enum für den Protokoll-Typ
        /// </summary>
        public enum artProtokoll
        {

            [Woerterbucheintrag("wbProtokollImport")]
            import = 0,
            [Woerterbucheintrag("wbProtokoll")]
            datenintegritaet = 1
        }

        #endregion
    }
}
