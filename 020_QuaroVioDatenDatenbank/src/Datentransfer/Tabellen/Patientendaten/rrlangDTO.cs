/*
 * Holds one patient row as a DataContract DTO. pat_nr and auf_dat are non-nullable, so only those
 * two are sure to carry a value after deserialization. The remaining values come mostly as n- and
 * t-prefixed sets with matching suffixes: whole-number members are Nullable<int> and the std
 * members are Nullable<double>.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;


namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    [DataContract]
    public class rrlangDTO : DTOTabelleBasis
    {
        [DataMember]
        public DateTime auf_dat { get; set; }

        [DataMember]
        public Nullable<int> ndmax { get; set; }

        [DataMember]
        public Nullable<int> ndmean { get; set; }

        [DataMember]
        public Nullable<int> ndmin { get; set; }

        [DataMember]
        public Nullable<double> ndstd { get; set; }

        [DataMember]
        public Nullable<int> nmadmin { get; set; }

        [DataMember]
        public Nullable<int> nmmax { get; set; }

        [DataMember]
        public Nullable<int> nmmean { get; set; }

        [DataMember]
        public Nullable<double> nmstd { get; set; }

        [DataMember]
        public Nullable<int> nsmax { get; set; }

        [DataMember]
        public Nullable<int> nsmean { get; set; }

        [DataMember]
        public Nullable<double> nsstd { get; set; }

        /// <summary>
        /// The n set ends its s group with nsysmin, where the t set uses tsmin. Code that maps one
        /// set onto the other by suffix must therefore handle that member separately.
        /// </summary>
        [DataMember]
        public Nullable<int> nsysmin { get; set; }

        [DataMember]
        public int pat_nr { get; set; }

        [DataMember]
        public Nullable<double> pro_dian { get; set; }

        [DataMember]
        public Nullable<double> pro_diat { get; set; }

        [DataMember]
        public Nullable<double> pro_sysn { get; set; }

        [DataMember]
        public Nullable<double> pro_syst { get; set; }

        /// <summary>
        /// rr24_dat is nullable, unlike auf_dat, so a row can carry its auf_dat while rr24_dat is
        /// nil.
        /// </summary>
        [DataMember]
        public Nullable<DateTime> rr24_dat { get; set; }

        [DataMember]
        public string signatur { get; set; }

        [DataMember]
        public Nullable<int> tdmax { get; set; }

        [DataMember]
        public Nullable<int> tdmean { get; set; }

        [DataMember]
        public Nullable<int> tdmin { get; set; }

        [DataMember]
        public Nullable<double> tdstd { get; set; }

        [DataMember]
        public Nullable<int> tmadmin { get; set; }

        [DataMember]
        public Nullable<int> tmmax { get; set; }

        [DataMember]
        public Nullable<int> tmmean { get; set; }

        [DataMember]
        public Nullable<double> tmstd { get; set; }

        [DataMember]
        public Nullable<int> tsmax { get; set; }

        [DataMember]
        public Nullable<int> tsmean { get; set; }

        [DataMember]
        public Nullable<int> tsmin { get; set; }

        [DataMember]
        public Nullable<double> tsstd { get; set; }


    }
}
