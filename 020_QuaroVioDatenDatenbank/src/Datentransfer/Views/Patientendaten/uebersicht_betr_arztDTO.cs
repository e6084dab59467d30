/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis; ba_id is non-nullable,
 * so a missing value deserializes as 0.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_betr_arztDTO : DTOViewBasis
    {
        [DataMember]
        public int ba_id { get; set; }

        [DataMember]
        public string ba_name { get; set; }

    }
}
