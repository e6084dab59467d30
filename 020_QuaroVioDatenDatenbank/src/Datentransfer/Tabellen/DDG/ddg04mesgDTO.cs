/*
 * Small data contract of text fields plus one bool, serialized by DataContractSerializer in
 * alphabetical member order, with unset strings sent as nil.
 */
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.DDG
{
    [DataContract]
    public class ddg04mesgDTO : DTOTabelleBasis
    {
        [DataMember]
        public string hba1ctxt { get; set; }
        [DataMember]
        public string geeignet { get; set; }
        [DataMember]
        public string agfuss { get; set; }
        [DataMember]
        public string zahltxt1 { get; set; }
        [DataMember]
        public string zahltxt2 { get; set; }
        /// <summary>
        /// kinder is non-nullable, so an unset instance sends false.
        /// </summary>
        [DataMember]
        public bool kinder { get; set; }

    }
}
