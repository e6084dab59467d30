/*
 * Holds the urine albumin screening result, which starts at 1 so that default 0 matches no member.
 * It also holds the direction of calculation between screening and quantitative values, whose
 * default 0 is screeningNachQuantitativ.
 */
namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenNephropathie
    {
        #region Enum


        /// <summary>
        /// Enum für die Urinalbumin
        /// </summary>
        public enum urinalbuminScreening
        {
            unbekannt = 1,
            kleiner20 = 2,
            groesser20 = 3,
            sieheUrinalbumin = 4
        }

        public enum urinalbuminRichtungBerechnung
        {
            screeningNachQuantitativ = 0,
            quantitativNachScreening = 1,
            keine = 2
        }

        #endregion
    }
}
