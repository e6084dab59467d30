/*
 * Carries one patient's record of values across a data-contract boundary, keyed by patient number,
 * date and signature. All other dates and every measurement member are nullable, so each can be
 * absent on its own.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
    using global::System;
    using global::System.Runtime.Serialization;

    [DataContract]
    public class ualbuminDTO : DTOTabelleBasis
    {
        [DataMember]
        public DateTime auf_dat { get; set; }

        /// <summary>
        /// dial_dat and dialyse, like trans_dat and transplant, are independent members; nothing
        /// here keeps a date and its string in step.
        /// </summary>
        [DataMember]
        public DateTime? dial_dat { get; set; }

        [DataMember]
        public string dialyse { get; set; }

        [DataMember]
        public double? nierefrei { get; set; }

        [DataMember]
        public int pat_nr { get; set; }

        [DataMember]
        public double? protein { get; set; }

        [DataMember]
        public string signatur { get; set; }

        /// <summary>
        /// sono_ni_li and sono_ni_re are nullable ints, not doubles like the other values, so they
        /// cannot hold fractional values.
        /// </summary>
        [DataMember]
        public int? sono_ni_li { get; set; }

        [DataMember]
        public int? sono_ni_re { get; set; }

        [DataMember]
        public DateTime? trans_dat { get; set; }

        [DataMember]
        public string transplant { get; set; }

        /// <summary>
        /// ua_acr is a stored member, not derived here from ua_konz or other fields.
        /// </summary>
        [DataMember]
        public double? ua_acr { get; set; }

        [DataMember]
        public double? ua_konz { get; set; }

        [DataMember]
        public double? ua_samm { get; set; }

        [DataMember]
        public double? ualfrei { get; set; }

        [DataMember]
        public double? urin_album { get; set; }
    }
}
