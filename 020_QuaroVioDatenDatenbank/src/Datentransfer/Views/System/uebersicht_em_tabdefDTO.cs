/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis: two strings, which may
 * be null, and a non-nullable int em_id.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.System
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_em_tabdefDTO : DTOViewBasis
    {
        [DataMember]
        public string beschrift { get; set; }

        [DataMember]
        public int em_id { get; set; }

        [DataMember]
        public string em_tab_nam { get; set; }

    }
}
