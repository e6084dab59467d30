/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis: two strings that may be
 * null and a non-nullable int sb_id.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.System
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_serienbriefeDTO : DTOViewBasis
    {
        [DataMember]
        public string bezeich { get; set; }

        [DataMember]
        public string inhalt { get; set; }

        [DataMember]
        public int sb_id { get; set; }

    }
}
