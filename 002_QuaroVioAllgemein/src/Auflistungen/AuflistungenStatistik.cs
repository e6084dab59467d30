/*
 * Defines the statistics filters, their filtering kinds and the message kinds. Each artFilter
 * member names its artFilterung through FilterArt, and alter and zeitraum both map to zeitspanne.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Statistik;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenStatistik
    {
        #region Enum

        public enum artFilter
        {
            [FilterArt(artFilterung.diabetestyp)]
            diabetestyp,
            [FilterArt(artFilterung.zeitspanne)]
            alter,
            [FilterArt(artFilterung.zeitspanne)]
            zeitraum
        }

        public enum artFilterung
        {
            diabetestyp,
            zeitspanne
        }

        /// <summary>
        /// Four message kinds, numbered 0 to 3 by position.
        /// </summary>
        public enum artNachricht
        {
            benachrichtigung,
            fortschritt,
            kategoriefertig,
            nachrichtunter  
        }

        #endregion
    }
}
