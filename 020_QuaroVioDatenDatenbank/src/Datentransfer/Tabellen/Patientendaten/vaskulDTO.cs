/*
 * Carries a second patient-data table row as a data-contract DTO derived from DTOTabelleBasis.
 * Most fields come in _li/_re pairs that follow the same serialization rules as uberweisDTO:
 * opt-in members, property names as element names, and alphabetical order.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using QuaroVio.Daten.Datenbank.Basisklassen;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
    using global::System;
    using global::System.Runtime.Serialization;

    [DataContract]
    public class vaskulDTO : DTOTabelleBasis
    {
        [DataMember]
        public string ampu_kn_li { get; set; }
        [DataMember]
        public string ampu_kn_re { get; set; }
        [DataMember]
        public string ampu_ob_li { get; set; }
        [DataMember]
        public string ampu_ob_re { get; set; }
        [DataMember]
        public string ampu_un_li { get; set; }
        [DataMember]
        public string ampu_un_re { get; set; }
        [DataMember]
        public string arthrop_li { get; set; }
        [DataMember]
        public string arthrop_re { get; set; }
        /// <summary>
        /// auf_dat is non-nullable, so an unset value serializes as DateTime.MinValue rather than
        /// being omitted.
        /// </summary>
        [DataMember]
        public DateTime auf_dat { get; set; }
        [DataMember]
        public string bypass_li { get; set; }
        [DataMember]
        public string bypass_re { get; set; }
        [DataMember]
        public string claudicati { get; set; }
        /// <summary>
        /// geh_ohne is int?, so an absent value stays null and remains distinguishable from an
        /// explicit 0.
        /// </summary>
        [DataMember]
        public int? geh_ohne { get; set; }
        /// <summary>
        /// pat_nr defaults to 0 when it is not supplied.
        /// </summary>
        [DataMember]
        public int pat_nr { get; set; }
        [DataMember]
        public string puls_li { get; set; }
        [DataMember]
        public string puls_re { get; set; }
        /// <summary>
        /// ratio_li and ratio_re are double?, so either side can be null independently of the
        /// other.
        /// </summary>
        [DataMember]
        public double? ratio_li { get; set; }
        [DataMember]
        public double? ratio_re { get; set; }
        [DataMember]
        public string signatur { get; set; }
        [DataMember]
        public string ulk_ak_li { get; set; }
        [DataMember]
        public string ulk_ak_re { get; set; }
        [DataMember]
        public string ulk_geh_li { get; set; }
        [DataMember]
        public string ulk_geh_re { get; set; }
        [DataMember]
        public string wagner_li { get; set; }
        [DataMember]
        public string wagner_re { get; set; }
    }
}
