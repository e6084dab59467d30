/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis: an int k_id that is 0
 * when absent, plus two strings that may be null.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_kostentraegerDTO : DTOViewBasis
    {
        [DataMember]
        public int k_id { get; set; }

        [DataMember]
        public string k_name { get; set; }

        [DataMember]
        public string k_ort { get; set; }

    }
}
