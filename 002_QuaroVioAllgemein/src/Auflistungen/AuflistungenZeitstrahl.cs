/*
 * Nests three enums inside an otherwise empty class: months with Woerterbucheintrag keys, and two
 * plain enums for how new examinations are created and how the timeline is displayed.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenZeitstrahl
    {
        public AuflistungenZeitstrahl ()
        {
            
        }

        // ReSharper disable once InconsistentNaming
        public enum monate
        {
            /// <summary>
            /// Januar = 1 aligns the values with month numbers 1 to 12, so a value such as
            /// DateTime.Month casts directly. For example, 3 gives März.
            /// </summary>
            [Woerterbucheintrag("wbMonatJanuar")]
            Januar = 1,
            [Woerterbucheintrag("wbMonatFebruar")]
            Februar,
            [Woerterbucheintrag("wbMonatMaerz")]
            März,
            [Woerterbucheintrag("wbMonatApril")]
            April,
            [Woerterbucheintrag("wbMonatMai")]
            Mai,
            [Woerterbucheintrag("wbMonatJuni")]
            Juni,
            [Woerterbucheintrag("wbMonatJuli")]
            Juli,
            [Woerterbucheintrag("wbMonatAugust")]
            August,
            [Woerterbucheintrag("wbMonatSeptember")]
            September,
            [Woerterbucheintrag("wbMonatOktober")]
            Oktober,
            [Woerterbucheintrag("wbMonatNovember")]
            November,
            [Woerterbucheintrag("wbMonatDezember")]
            Dezember
        }

        public enum ArtUntersuchungNeuAnlegen
        {
            keine,
            alle,
            ambStat,
            kommtAnUndBleibtGespeichert,
            Verwandte
        }

        /// <summary>
        /// darstellungMonat is 0 and therefore the default value.
        /// </summary>
        public enum ZeitstrahlDartellungArt
        {
            darstellungMonat,
            darstellungJahr
        }
    }
}
