/*
 * Five string members serialized by DataContractSerializer; each starts as null and is written as
 * nil until set, in alphabetical order.
 */
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.DDG
{
    [DataContract]
    public class ddg04statDTO : DTOTabelleBasis
    {
        [DataMember]
        public string bezeich { get; set; }
        [DataMember]
        public string ident { get; set; }
        [DataMember]
        public string typ1 { get; set; }
        [DataMember]
        public string typ2mit { get; set; }
        [DataMember]
        public string typ2ohne { get; set; }
    }
}
