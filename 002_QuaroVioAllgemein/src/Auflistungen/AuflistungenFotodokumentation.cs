/*
 * Defines ArtFoto, the photo kinds. Each member carries a digit string for serialization and two
 * wb keys: Woerterbucheintrag for its general name and WoerterbucheintragFotoBericht for the text
 * used in a photo report.
 */
using System.Runtime.Serialization;
using System.Windows;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Fotodokumentation;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenFotodokumentation
    {
        public AuflistungenFotodokumentation()
        {
        }

        [DataContract]
        public enum ArtFoto
        {
            [EnumMember(Value = "0")]
            [Woerterbucheintrag("wbUnbekannt")]
            [WoerterbucheintragFotoBericht("wbUnbekannt")]
            Unbekannt,

            /// <summary>
            /// Unlike Unbekannt, whose two keys are the same, Fuss and Auge have a different report
            /// key from their general key.
            /// </summary>
            [EnumMember(Value = "1")]
            [Woerterbucheintrag("wbFuss")]
            [WoerterbucheintragFotoBericht("wbFussbild")]
            Fuss,

            [EnumMember(Value = "2")]
            [Woerterbucheintrag("wbAuge")]
            [WoerterbucheintragFotoBericht("wbRetinabild")]
            Auge,
        }
    }
}
