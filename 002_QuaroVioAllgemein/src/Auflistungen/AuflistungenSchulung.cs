/*
 * Lists the training programmes and the two views of a training, formular and druck; both enums
 * are numbered from 1.
 */
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
    /// <summary>
    /// Enumerations für Schulungs-Programme
    /// </summary>
    public class AuflistungenSchulung
    {
        #region Enums

        /// <summary>
        /// Starting at 1 leaves default 0 without a member; pädiatrisch uses a non-ASCII
        /// identifier.
        /// </summary>
        public enum Schulungsprogramm
        {
            [Woerterbucheintrag("wbPaediatrisch")]
            pädiatrisch = 1,
            [Woerterbucheintrag("wbInternistisch")]
            internistisch = 2,
            [Woerterbucheintrag("wbGestationBegleitrisiken")]
            gestation = 3,
            [Woerterbucheintrag("wbTechnikSonstiges")]
            sonstige = 4
        }
        
        public enum schulungsAnsicht
        {
            formular = 1,
            druck = 2
        }

        #endregion
    }
}
