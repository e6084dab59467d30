/*
 * Defines the context menu kinds, stored by lower-case EnumMember strings, and the editing modes.
 */
using System.Runtime.Serialization;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenKontextMenue
    {
        public AuflistungenKontextMenue()
        {
        }

        [DataContract]
        public enum artKontextmenue
        {
            /// <summary>
            /// Starting at 1 leaves 0 unnamed, so a default artKontextmenue matches no member; the
            /// other two are 2 and 3.
            /// </summary>
            [EnumMember(Value = "eingabemaske")]
            eingabemaske = 1,
            [EnumMember(Value = "eigenemaskefeldbearbeiten")]
            eigeneMaskeFeldBearbeiten,
            [EnumMember(Value = "eigenemaskefeldneu")]
            eigeneMaskeFeldNeu,
        }

        /// <summary>
        /// keine is 0; neu, bearbeitet and anzeige follow as 1 to 3.
        /// </summary>
        public enum modusBearbeitung
        {
            keine,
            neu,
            bearbeitet,
            anzeige
        }
    }
}
