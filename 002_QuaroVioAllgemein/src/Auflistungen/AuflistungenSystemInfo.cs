/*
 * Defines the byte units, the write-permission state and the free-space level; each member of the
 * last two carries one Woerterbucheintrag key.
 */
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
    /// <summary>
    /// Enumerations für Item SystemInfo, unveränderbare Vorgaben
    /// </summary>
    public class AuflistungenSystemInfo
    {
        #region Enums

        /// <summary>
        /// Units rise from B = 0 to TB = 4, so ordering by value orders them by size.
        /// </summary>
        public enum byteEinheiten
        {
            B,
            KB,
            MB,
            GB,
            TB
        }

        public enum schreibRechte
        {
            [Woerterbucheintrag("wbSchreibrechteOkay")]
            Ok,
            [Woerterbucheintrag("wbSchreibrechteWarnung")]
            Warnung
        }
        
        /// <summary>
        /// Levels run Genuegend = 0, Wenig = 1 and Warnung = 2, in declaration order.
        /// </summary>
        public enum speicherPlatzVerfuegbar
        {
            [Woerterbucheintrag("wbSpeicherplatzGenuegend")]
            Genuegend,
            [Woerterbucheintrag("wbSpeicherplatzWenig")]
            Wenig,
            [Woerterbucheintrag("wbSpeicherplatzWarnung")]
            Warnung
        }

        #endregion
    }
}
