/*
 * Groups the neuropathy enums inside an otherwise empty class. Many members carry
 * Woerterbucheintrag keys that connect them to their text. SASFrage and IIEF5Frage are the types
 * that AnmerkungenWoerterbucheintragAttribute accepts in its questionnaire-item constructors,
 * which pass them to SprachDateien.ladeWoerterbuchEintragAusEnum.
 */
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenNeuropathie
    {
        public AuflistungenNeuropathie ()
        {
            
        }

        public enum artNeuropathie
        {
            peripher,
            // ReSharper disable once InconsistentNaming
            autonom
        }

         /// <summary>
         /// Only Lokalisation has a Woerterbucheintrag key. The values run from Keine as 0 to
         /// Gesamt as 6.
         /// </summary>
         public enum NSSPunkte
        {
            Keine,
            Symptomatik1,
            Symptomatik2,
            [Woerterbucheintrag ("wbLokalisation")]
            Lokalisation,
            Exazerbation,
            Besserung,
            Gesamt
        }

         /// <summary>
         /// SASFrageA is 0 and SASFrageB is 1, each with its own key.
         /// </summary>
         public enum SASFrageArt
         {
             [Woerterbucheintrag ("wbBuchstabeA")]
             SASFrageA,
             [Woerterbucheintrag ("wbBuchstabeB")]
             SASFrageB
         }

         /// <summary>
         /// SASFrage1 = 1 makes the values 1 to 12 equal the question numbers. For example,
         /// (SASFrage)5 is SASFrage5. SASScore follows as 13 and has no Woerterbucheintrag key.
         /// </summary>
         public enum SASFrage
         {
             [Woerterbucheintrag ("wbSurveyAutonomicSymptomsFrage1")]
             SASFrage1 = 1,
             [Woerterbucheintrag ("wbSurveyAutonomicSymptomsFrage2")]
             SASFrage2,
             [Woerterbucheintrag ("wbSurveyAutonomicSymptomsFrage3")]
             SASFrage3,
             [Woerterbucheintrag ("wbSurveyAutonomicSymptomsFrage4")]
             SASFrage4,
             [Woerterbucheintrag ("wbSurveyAutonomicSymptomsFrage5")]
             SASFrage5,
             [Woerterbucheintrag ("wbSurveyAutonomicSymptomsFrage6")]
             SASFrage6,
             [Woerterbucheintrag ("wbSurveyAutonomicSymptomsFrage7")]
             SASFrage7,
             [Woerterbucheintrag ("wbSurveyAutonomicSymptomsFrage8")]
             SASFrage8,
             [Woerterbucheintrag ("wbSurveyAutonomicSymptomsFrage9")]
             SASFrage9,
             [Woerterbucheintrag ("wbSurveyAutonomicSymptomsFrage10")]
             SASFrage10,
             [Woerterbucheintrag ("wbSurveyAutonomicSymptomsFrage11")]
             SASFrage11,
             [Woerterbucheintrag ("wbSurveyAutonomicSymptomsFrage12")]
             SASFrage12,
             SASScore
         }

        /// <summary>
        /// Each questionnaire member carries a long key and a short key. Keiner, value 0, carries
        /// none, so it is the default for an unset field.
        /// </summary>
        public enum Fragebogen
        {
            Keiner,
            [Woerterbucheintrag("wbNeuropathieSymptomScore", "wbNeuropathieSymptomScoreKurz")]
            NSS,
            [Woerterbucheintrag("wbNeuropathieDefizitScore", "wbNeuropathieDefizitScoreKurz")]
            NDS,
            [Woerterbucheintrag("wbSurveyAutonomicSymptoms", "wbSurveyAutonomicSymptomsKurz")]
            SAS,
            [Woerterbucheintrag("wbIIEF5", "wbIIEF5Kurz")]
            IIEF5
        }

        /// <summary>
        /// Like SASFrage, the numbering starts at 1 so that values 1 to 5 match the question
        /// numbers. IIEF5Score follows as 6 and has no key.
        /// </summary>
        public enum IIEF5Frage
        {
             [Woerterbucheintrag ("wbIIEF5Frage1")]
             IIEF5Frage1 = 1,
             [Woerterbucheintrag ("wbIIEF5Frage2")]
             IIEF5Frage2,
             [Woerterbucheintrag ("wbIIEF5Frage3")]
             IIEF5Frage3,
             [Woerterbucheintrag ("wbIIEF5Frage4")]
             IIEF5Frage4,
             [Woerterbucheintrag ("wbIIEF5Frage5")]
             IIEF5Frage5,
             IIEF5Score
        }
    }
}
