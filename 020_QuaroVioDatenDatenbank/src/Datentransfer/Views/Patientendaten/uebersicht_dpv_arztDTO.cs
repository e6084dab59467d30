/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis. Each DataMember travels
 * under its property name, and every member except a_id is a string that may be null.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_dpv_arztDTO : DTOViewBasis
    {
        [DataMember]
        public string a_anrede { get; set; }

        /// <summary>
        /// A message lacking a_id leaves it at 0, not null.
        /// </summary>
        [DataMember]
        public int a_id { get; set; }

        [DataMember]
        public string a_inst { get; set; }

        [DataMember]
        public string a_nname { get; set; }

        [DataMember]
        public string a_ort { get; set; }

        [DataMember]
        public string a_strasse { get; set; }

        [DataMember]
        public string a_titel { get; set; }

        [DataMember]
        public string a_vname { get; set; }

    }
}
