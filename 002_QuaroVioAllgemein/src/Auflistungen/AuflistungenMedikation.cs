/*
 * Defines the medication enumerations: the drug classes in artMedikament, the two-way grouping
 * gruppeMedikament and the form of administration in darreichung. The class only holds nested
 * enums. artMedikament and darreichung are DataContract enums whose EnumMember strings are spelled
 * like the member names, so their serialized form is text and does not depend on the numbers.
 */
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenMedikation
    {
        #region Enum

        /// <summary>
        /// Enum für die Art der Medikamente
        /// </summary>
        [DataContract]
        public enum artMedikament
        {
            /// <summary>
            /// Members are declared out of numeric order, and values 1 to 16 are each used once.
            /// Where a Reiternummer is given it is the value minus two (Inkretinverstaerker 2 gives
            /// 0, Adipositas 14 gives 12), except Schilddruese 16, which gets 13. Biguanide and
            /// AntikonzeptivaOral carry none, so the Reiternummer values 0 to 13 are each used
            /// once.
            /// </summary>
            [EnumMember(Value = "Adipositas"), Reiternummer(12), Woerterbucheintrag("wbAdipositas")]
            Adipositas = 14,
            [EnumMember(Value = "AlphaGlucosidasehemmer"), Reiternummer(5), Woerterbucheintrag("wbAlphaGlucosidasehemmer")]
            AlphaGlucosidasehemmer = 7,
            [EnumMember(Value = "Hypertonie"), Reiternummer(6), Woerterbucheintrag("wbHypertonie")]
            Hypertonie = 8,
            [EnumMember(Value = "AntikonzeptivaOral"), Woerterbucheintrag("wbAntikonzeptivaOral")]
            AntikonzeptivaOral = 15,
            [EnumMember(Value = "Biguanide"), Woerterbucheintrag("wbBiguanide")]
            Biguanide = 1,
            [EnumMember(Value = "Glinide"), Reiternummer(3), Woerterbucheintrag("wbGlinide")]
            Glinide = 5,
            [EnumMember(Value = "Herzinsuffizienz"), Reiternummer(9), Woerterbucheintrag("wbHerzinsuffizienz")]
            Herzinsuffizienz = 11,
            [EnumMember(Value = "Inkretinverstaerker"), Reiternummer(0), Woerterbucheintrag("wbInkretinverstaerker")]
            Inkretinverstaerker = 2,
            [EnumMember(Value = "Insulinsensitizer"), Reiternummer(4), Woerterbucheintrag("wbInsulinsensitizer")]
            Insulinsensitizer = 6,
            [EnumMember(Value = "KoronareHerzkrankheit"), Reiternummer(8), Woerterbucheintrag("wbKoronareHerzkrankheit")]
            KoronareHerzkrankheit = 10,
            [EnumMember(Value = "Lipidsenker"), Reiternummer(7), Woerterbucheintrag("wbLipidsenker")]
            Lipidsenker = 9,
            [EnumMember(Value = "Nephropathie"), Reiternummer(11), Woerterbucheintrag("wbNephropathie")]
            Nephropathie = 13,
            [EnumMember(Value = "Neuropathie"), Reiternummer(10), Woerterbucheintrag("wbNeuropathie")]
            Neuropathie = 12,
            [EnumMember(Value = "Schilddruese"), Reiternummer(13), Woerterbucheintrag("wbSchilddruese")]
            Schilddruese = 16,
            [EnumMember(Value = "SGLT2Hemmer"), Reiternummer(1), Woerterbucheintrag("wbSodiumGlucoseCotransporter2Hemmer")]
            SGLT2Hemmer = 3,
            [EnumMember(Value = "SulfonylHarnstoffe"), Reiternummer(2), Woerterbucheintrag("wbSulfonylharnstoffe")]
            SulfonylHarnstoffe = 4,
            /// <summary>
            /// kein Wert gesetzt
            /// </summary>
            KeinWert = -1
        }

        public enum gruppeMedikament
        {
            Diabetes,
            Weitere
        }
            
        
        /// <summary>
        /// Oral = 0 and Injiziert = 1 implicitly; they serialize as the lower-case strings "oral"
        /// and "injiziert".
        /// </summary>
        [DataContract]
        public enum darreichung
        {
            [EnumMember(Value = "oral")]
            Oral,
            [EnumMember(Value = "injiziert")]
            Injiziert
        }

        #endregion
    }
}
