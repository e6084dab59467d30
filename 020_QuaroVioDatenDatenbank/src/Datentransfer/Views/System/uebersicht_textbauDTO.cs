/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis: three strings that may
 * be null and an int tb_id that is 0 when absent.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.System
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_textbauDTO : DTOViewBasis
    {
        [DataMember]
        public string bezeich { get; set; }

        [DataMember]
        public string inhalt { get; set; }

        [DataMember]
        public string kontext { get; set; }

        [DataMember]
        public int tb_id { get; set; }

    }
}
