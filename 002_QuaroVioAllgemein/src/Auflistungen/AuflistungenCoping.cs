/*
 * Defines the questionnaires of this area and numbers their questions. Fragebogen ties each
 * questionnaire to a wb key and, through AnzahlFragebogenItems, to one of the private count
 * constants, so the counts are set in one place. Fragen numbers questions from 1, while
 * FragenGAD7, FragenPAID, FragenPHQ9 and FragenWHO5 number from 0 and give every member a wb key.
 * The KickCovid enums list form kinds, form versions and the Initial and FollowUp rounds.
 */
using System.Windows;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Coping;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenCoping
    {
        /// <summary>
        /// The counts are private, so they are reached only through the AnzahlFragebogenItems
        /// attributes on Fragebogen, where each is the first argument.
        /// </summary>
        private const int ANZAHLITEMSWHO5 = 5;

        private const int ANZAHLITEMSGAD7 = 7;

        private const int ANZAHLITEMSPHQ9 = 10;

        private const int ANZAHLITEMSPAID = 20;

        /// <summary>
        /// Member order fixes the values 0 (WellbeingFive) to 3 (PAID). PAID is the only member
        /// whose second AnzahlFragebogenItems argument is not 1: it passes 1.25, with 100 as the
        /// third.
        /// </summary>
        public enum Fragebogen
        {
            [AnzahlFragebogenItems(AuflistungenCoping.ANZAHLITEMSWHO5, 1, 25)]
            [Woerterbucheintrag("wbWellbeingFiveWHOKurz")]
            WellbeingFive,
            [AnzahlFragebogenItems(AuflistungenCoping.ANZAHLITEMSGAD7, 1, 21)]
            [Woerterbucheintrag("wbGAD7")]
            GAD7,
            [AnzahlFragebogenItems(AuflistungenCoping.ANZAHLITEMSPHQ9, 1, 27)]
            [Woerterbucheintrag("wbPHQ9")]
            PHQ9,
            [AnzahlFragebogenItems(AuflistungenCoping.ANZAHLITEMSPAID, 1.25, 100)]
            [Woerterbucheintrag("wbPAID")]
            PAID,
        }

        /// <summary>
        /// The four form kinds carry wb keys and take 0 to 3. The two version members follow as 4
        /// and 5 with no wb key, so they share the value range of the form kinds.
        /// </summary>
        public enum FragebogenKickCovid
        {
            [Woerterbucheintrag("wbKickCovidJugendbogen")]
            Jugendbogen,
            [Woerterbucheintrag("wbKickCovidElternbogen")]
            Elternbogen,
            [Woerterbucheintrag("wbKickCovidElternbogenKind")]
            ElternbogenKind,
            [Woerterbucheintrag("wbKickCovidElternbogenJugendlich")]
            ElternbogenJugendliche,
            /// <summary>
            /// Form versions that KickCovid marks its questions with.
            /// </summary>
            v1_ab20231001,
            v2_ab20241106,
        }

        /// <summary>
        /// Initial is 0, so a default value reads as Initial.
        /// </summary>
        public enum FragebogenKickCovidVersion
        {
            Initial,
            FollowUp,
        }

        /// <summary>
        /// Starting at 1 makes each value equal its question number, Frage1 = 1 to Frage20 = 20,
        /// which covers PAID's 20 items. The per-questionnaire enums start at 0, so Fragen.Frage3
        /// is 3 while FragenGAD7.GAD7Frage3 is 2.
        /// </summary>
        public enum Fragen
        {
            Frage1 = 1,
            Frage2,
            Frage3,
            Frage4,
            Frage5,
            Frage6,
            Frage7,
            Frage8,
            Frage9,
            Frage10,
            Frage11,
            Frage12,
            Frage13,
            Frage14,
            Frage15,
            Frage16,
            Frage17,
            Frage18,
            Frage19,
            Frage20,
        }

        /// <summary>
        /// Each wb key is wbGAD7FrageN, where N is one above the member's value.
        /// </summary>
        public enum FragenGAD7
        {
            [Woerterbucheintrag("wbGAD7Frage1")]
            GAD7Frage1,
            [Woerterbucheintrag("wbGAD7Frage2")]
            GAD7Frage2,
            [Woerterbucheintrag("wbGAD7Frage3")]
            GAD7Frage3,
            [Woerterbucheintrag("wbGAD7Frage4")]
            GAD7Frage4,
            [Woerterbucheintrag("wbGAD7Frage5")]
            GAD7Frage5,
            [Woerterbucheintrag("wbGAD7Frage6")]
            GAD7Frage6,
            [Woerterbucheintrag("wbGAD7Frage7")]
            GAD7Frage7,
        }

        /// <summary>
        /// Values 0 to 19 map to wbPAIDFrage1 to wbPAIDFrage20, so the keys are one above the
        /// value.
        /// </summary>
        public enum FragenPAID
        {
            [Woerterbucheintrag("wbPAIDFrage1")]
            PAIDFrage1,
            [Woerterbucheintrag("wbPAIDFrage2")]
            PAIDFrage2,
            [Woerterbucheintrag("wbPAIDFrage3")]
            PAIDFrage3,
            [Woerterbucheintrag("wbPAIDFrage4")]
            PAIDFrage4,
            [Woerterbucheintrag("wbPAIDFrage5")]
            PAIDFrage5,
            [Woerterbucheintrag("wbPAIDFrage6")]
            PAIDFrage6,
            [Woerterbucheintrag("wbPAIDFrage7")]
            PAIDFrage7,
            [Woerterbucheintrag("wbPAIDFrage8")]
            PAIDFrage8,
            [Woerterbucheintrag("wbPAIDFrage9")]
            PAIDFrage9,
            [Woerterbucheintrag("wbPAIDFrage10")]
            PAIDFrage10,
            [Woerterbucheintrag("wbPAIDFrage11")]
            PAIDFrage11,
            [Woerterbucheintrag("wbPAIDFrage12")]
            PAIDFrage12,
            [Woerterbucheintrag("wbPAIDFrage13")]
            PAIDFrage13,
            [Woerterbucheintrag("wbPAIDFrage14")]
            PAIDFrage14,
            [Woerterbucheintrag("wbPAIDFrage15")]
            PAIDFrage15,
            [Woerterbucheintrag("wbPAIDFrage16")]
            PAIDFrage16,
            [Woerterbucheintrag("wbPAIDFrage17")]
            PAIDFrage17,
            [Woerterbucheintrag("wbPAIDFrage18")]
            PAIDFrage18,
            [Woerterbucheintrag("wbPAIDFrage19")]
            PAIDFrage19,
            [Woerterbucheintrag("wbPAIDFrage20")]
            PAIDFrage20,
        }

        /// <summary>
        /// Nine members, values 0 to 8, keys wbPHQ9Frage1 to wbPHQ9Frage9.
        /// </summary>
        public enum FragenPHQ9
        {
            [Woerterbucheintrag("wbPHQ9Frage1")]
            PHQ9Frage1,
            [Woerterbucheintrag("wbPHQ9Frage2")]
            PHQ9Frage2,
            [Woerterbucheintrag("wbPHQ9Frage3")]
            PHQ9Frage3,
            [Woerterbucheintrag("wbPHQ9Frage4")]
            PHQ9Frage4,
            [Woerterbucheintrag("wbPHQ9Frage5")]
            PHQ9Frage5,
            [Woerterbucheintrag("wbPHQ9Frage6")]
            PHQ9Frage6,
            [Woerterbucheintrag("wbPHQ9Frage7")]
            PHQ9Frage7,
            [Woerterbucheintrag("wbPHQ9Frage8")]
            PHQ9Frage8,
            [Woerterbucheintrag("wbPHQ9Frage9")]
            PHQ9Frage9,
        }

        /// <summary>
        /// The members are named WHO5, but their wb keys use the wbWellbeingFive prefix, matching
        /// Fragebogen.WellbeingFive.
        /// </summary>
        public enum FragenWHO5
        {
            [Woerterbucheintrag("wbWellbeingFiveFrage1")]
            WHO5Frage1,
            [Woerterbucheintrag("wbWellbeingFiveFrage2")]
            WHO5Frage2,
            [Woerterbucheintrag("wbWellbeingFiveFrage3")]
            WHO5Frage3,
            [Woerterbucheintrag("wbWellbeingFiveFrage4")]
            WHO5Frage4,
            [Woerterbucheintrag("wbWellbeingFiveFrage5")]
            WHO5Frage5,
        }
    }
}
