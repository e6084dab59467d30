/*
 * Names the three positions in a date format.
 */
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenFormatDatum
    {
        public AuflistungenFormatDatum()
        {
        }

        /// <summary>
        /// The serialized forms are the single letters d, m and y; the numeric values are 0, 1 and
        /// 2.
        /// </summary>
        public enum positionFormatDatum
        {
            [EnumMember(Value = "d")]
            tag,
            [EnumMember(Value = "m")]
            monat,
            [EnumMember(Value = "y")]
            jahr,
        }
    }
}
