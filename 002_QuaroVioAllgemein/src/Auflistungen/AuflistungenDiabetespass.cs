/*
 * Holds two enums whose members each carry an EnumMember string: the patient age groups, which
 * also carry wb keys, and the artZeitraum intervals.
 */
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenDiabetespass
    {
        /// <summary>
        /// unbekannt is 0 and has no wb key; only the two real groups have one.
        /// </summary>
        public enum AltersgruppePatient
        {
            [EnumMember(Value = "")]
            unbekannt,

            [EnumMember(Value = "k")]
            [Woerterbucheintrag("wbKinderJugendliche")]
            KinderJugendliche,

            [EnumMember(Value = "e")]
            [Woerterbucheintrag("wbErwachsene")]
            Erwachsene,
        }

        /// <summary>
        /// Each wire string equals the member name as written, including the lower-case j in
        /// alle2jahre next to the upper-case J in alle1bis2Jahre.
        /// </summary>
        public enum artZeitraum
        {
            [EnumMember(Value = "quartal")]
            quartal,
            [EnumMember(Value = "jahr")]
            jahr,
            [EnumMember(Value = "alle1bis2Jahre")]
            alle1bis2Jahre,
            [EnumMember(Value = "alle2jahre")]
            alle2jahre,
        }
    }
}
