/*
 * Carries one patient's record of yes/no flags across a data-contract boundary, keyed by patient
 * number, date and signature. Each flag is a nullable bool, so true, false and not recorded are
 * three distinct serialized states.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
    using global::System;
    using global::System.Runtime.Serialization;

    [DataContract]
    public class therappsDTO : DTOTabelleBasis
    {
        /// <summary>
        /// null must stay distinct from false; turning it into false would lose the not-recorded
        /// state.
        /// </summary>
        [DataMember]
        public bool? adhere { get; set; }

        [DataMember]
        public DateTime auf_dat { get; set; }

        [DataMember]
        public bool? esysta { get; set; }

        [DataMember]
        public bool? glucura { get; set; }

        [DataMember]
        public bool? hellobet { get; set; }

        [DataMember]
        public bool? liva { get; set; }

        [DataMember]
        public bool? mebix { get; set; }

        [DataMember]
        public bool? mydosec { get; set; }

        [DataMember]
        public bool? oviva { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value is sent as 0.
        /// </summary>
        [DataMember]
        public int pat_nr { get; set; }

        [DataMember]
        public string signatur { get; set; }

        [DataMember]
        public bool? unahealth { get; set; }

        [DataMember]
        public bool? videaakt { get; set; }

        [DataMember]
        public bool? vitadio { get; set; }

        [DataMember]
        public bool? zanadio { get; set; }
    }
}
