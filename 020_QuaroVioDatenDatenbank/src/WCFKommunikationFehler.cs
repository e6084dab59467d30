/*
 * Carries an error message as a WCF data contract, with NachrichtFehler as its only serialized
 * member, set by the constructor.
 */
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank
{
    [DataContract]
    public partial class WCFKommunikationFehler
    {
        [DataMember]
        public string NachrichtFehler { get; set; }

        public WCFKommunikationFehler(string fehlerNachricht)
        {
           NachrichtFehler = fehlerNachricht;
        }

    }
}
