/*
 * Defines artUntersuchung, the examination kinds for a letter. Each member has a one-letter
 * EnumMember code as its serialized form and a Woerterbucheintrag wb key, apart from the members
 * placed after aggregiert.
 */
using System.Runtime.Serialization;
using System.Windows;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenArztbrief
    {
        [DataContract]
        public enum artUntersuchung
        {
            /// <summary>
            /// The letters are what gets stored, so renaming a member keeps stored data readable,
            /// but changing a letter does not.
            /// </summary>
            [EnumMember(Value = "A")]
            [Woerterbucheintrag("wbAmbulant")]
            ambulant,

            [EnumMember(Value = "S")]
            [Woerterbucheintrag("wbStationaer")]
            stationaer,

            [EnumMember(Value = "T")]
            [Woerterbucheintrag("wbTelemedizin")]
            telemedizin,

            [EnumMember(Value = "W")]
            [Woerterbucheintrag("wbWeitere")]
            untermaske,

            [EnumMember(Value = "M")]
            [Woerterbucheintrag("wbMedikationBisher")]
            medikamente,

            [EnumMember(Value = "L")]
            [Woerterbucheintrag("wbStationaereWeitereLaborwerte")]
            labor,

            [EnumMember(Value = "I")]
            [Woerterbucheintrag("wbManifestation")]
            manifestation,

            /// <summary>
            /// EnumMember without a Value, so it serializes by name; the fixed value 99 keeps it apart from
            /// the lettered kinds.
            /// </summary>
            [EnumMember]
            [Woerterbucheintrag("wbAggregiert")]
            aggregiert = 99,
            /// <summary>
            /// Follows aggregiert = 99, so keine is 100 and noch_nicht_festgelegt is 101; without
            /// EnumMember, neither is part of the data contract.
            /// </summary>
            keine,
            noch_nicht_festgelegt
        }
    }
}
