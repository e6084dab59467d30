/*
 * Plain data holder with no logic, only public auto-properties each marked [DataMember]. A
 * DataContractSerializer therefore reads and writes every property under its exact C# name, so
 * renaming a property also renames it in the serialized form. Most measurement-like properties are
 * nullable (double? or int?) and can be absent. auf_dat, pat_nr and tag are value types with no
 * null state, and always carry a value. The properties are listed in ordinal name order, which is
 * also the order DataContractSerializer uses for members without an explicit Order.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    /// <summary>
    /// Die DTO-Klasse für die SQL-Tabelle 'stat3'.<br />
    ///
    /// </summary>
    [DataContract]
    public class stat3DTO
    : DTOTabelleBasis 
    {
        /// <summary>
        /// The alt_ and typ_ groups share the same four suffixes (_abend, _mitt, _morg, _spat), so
        /// a change to one group usually has a counterpart in the other.
        /// </summary>
        [DataMember]
        public string alt_abend { get; set; }
        [DataMember]
        public string alt_mitt { get; set; }
        [DataMember]
        public string alt_morg { get; set; }
        [DataMember]
        public string alt_spat { get; set; }
        /// <summary>
        /// auf_dat is non-nullable. If it is never set, or missing on deserialization, it holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime auf_dat { get; set; }
        [DataMember]
        public double? be07 { get; set; }
        [DataMember]
        public double? be09 { get; set; }
        [DataMember]
        public double? be10 { get; set; }
        [DataMember]
        public double? be12 { get; set; }
        [DataMember]
        public double? be15 { get; set; }
        [DataMember]
        public double? be18 { get; set; }
        [DataMember]
        public double? be20 { get; set; }
        [DataMember]
        public double? bz_12 { get; set; }
        [DataMember]
        public double? bz_15 { get; set; }
        [DataMember]
        public double? bz_18 { get; set; }
        [DataMember]
        public double? bz_20 { get; set; }
        [DataMember]
        public double? bz_24 { get; set; }
        /// <summary>
        /// Names are ordered as text, so bz_3, bz_6 and bz_9 come after bz_24, and the be
        /// properties are zero-padded (be07) while these are not.
        /// </summary>
        [DataMember]
        public double? bz_3 { get; set; }
        [DataMember]
        public double? bz_6 { get; set; }
        [DataMember]
        public double? bz_9 { get; set; }
        [DataMember]
        public string cgms { get; set; }
        [DataMember]
        public double? ges_be { get; set; }
        [DataMember]
        public int? ges_kal { get; set; }
        [DataMember]
        public double? k_a_labe { get; set; }
        [DataMember]
        public double? k_a_lmit { get; set; }
        [DataMember]
        public double? k_a_lmor { get; set; }
        [DataMember]
        public double? k_a_lspa { get; set; }
        [DataMember]
        public double? k_a_sabe { get; set; }
        [DataMember]
        public double? k_a_smit { get; set; }
        [DataMember]
        public double? k_a_smor { get; set; }
        [DataMember]
        public double? k_a_sspa { get; set; }
        [DataMember]
        public int? kfa { get; set; }
        /// <summary>
        /// pat_nr and tag are plain int. A missing value shows up as 0, which cannot be told apart
        /// from a real 0.
        /// </summary>
        [DataMember]
        public int pat_nr { get; set; }
        [DataMember]
        public string signatur { get; set; }
        [DataMember]
        public int tag { get; set; }
        [DataMember]
        public string typ_abend { get; set; }
        [DataMember]
        public string typ_mitt { get; set; }
        [DataMember]
        public string typ_morg { get; set; }
        [DataMember]
        public string typ_spat { get; set; }
    }
}
