/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis; both members are value
 * types that cannot be null.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_strukturDTO : DTOViewBasis
    {
        [DataMember]
        public global::System.DateTime auf_dat { get; set; }

        [DataMember]
        public int str_id { get; set; }

    }
}
