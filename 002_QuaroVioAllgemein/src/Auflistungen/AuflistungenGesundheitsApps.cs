/*
 * Holds the Krankheit categories and the ZulassungBfArM states for apps; both enums give most
 * members wb keys.
 */
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenGesundheitsApps
    {
        public AuflistungenGesundheitsApps()
        {
        }

        public enum Krankheit
        {
            [Woerterbucheintrag("wbDiabetes")]
            Diabetes,
            [Woerterbucheintrag("wbAdipositas")]
            Adipositas,
            /// <summary>
            /// The only Krankheit member without a wb key; it is 2, which makes Sonstige 3.
            /// </summary>
            DiabetesAdipositas,
            [Woerterbucheintrag("wbSonstige")]
            Sonstige,
        }

        /// <summary>
        /// unbekannt is 0, so an unset value reads as unknown rather than as either outcome.
        /// </summary>
        public enum ZulassungBfArM
        {
            [Woerterbucheintrag("wbUnbekannt")]
            unbekannt,
            [Woerterbucheintrag("wbZugelassenVorlaeufigZugelassen")]
            zugelassen,
            [Woerterbucheintrag("wbZugelassenNicht")]
            nichtZugelassen,
        }
    }
}
