/*
 * Lists the two genotype frequency groups, haeufig = 0 and weitere = 1, each serialized as its own
 * name and tagged with one Woerterbucheintrag key.
 */
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenMukoviszidose
    {
        #region Enum

        [DataContract]
        public enum haeufigkeitGenotyp
        {                
            [EnumMember(Value = "haeufig"), Woerterbucheintrag("wbMutationenHaeufige")]
            haeufig,
            [EnumMember(Value = "weitere"), Woerterbucheintrag("wbMutationenWeitere")]
            weitere
        }

        #endregion
    }
}
