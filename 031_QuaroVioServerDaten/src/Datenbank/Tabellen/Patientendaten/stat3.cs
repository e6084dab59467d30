namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    using System = global::System;
    using QuaroVio.Server.Daten.Basisklassen.Datenbank;
    using global::System;
    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using global::System.Data.Entity.Spatial;
    
    /// <summary>
    /// Holds one profile day per patient visit: the key is auf_dat, pat_nr and tag in column order
    /// 0, 1, 2, so each visit can carry several days numbered by tag.
    /// </summary>
    [Table("dpv_patientendaten.stat3")]
    public class stat3 : DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Only pat_nr is returned, though rows differ also by date and day.
        /// </summary>
        public override int primaerschluessel => pat_nr;
    
        [StringLength(3)]
        public string alt_abend { get; set; }
     
        [StringLength(3)]
        public string alt_mitt { get; set; }
    
        [StringLength(3)]
        public string alt_morg { get; set; }
    
        [StringLength(3)]
        public string alt_spat { get; set; }
    
        [Key]
        [Column(Order = 0, TypeName = "date")]
        public System.DateTime auf_dat { get; set; }
    
        /// <summary>
        /// The be, bz and k_a values are nullable doubles, so an empty slot stays distinct from a
        /// measured zero.
        /// </summary>
        public Nullable<double> be07 { get; set; }
    
        public Nullable<double> be09 { get; set; }
    
        public Nullable<double> be10 { get; set; }
    
        public Nullable<double> be12 { get; set; }
    
        public Nullable<double> be15 { get; set; }
    
        public Nullable<double> be18 { get; set; }
    
        public Nullable<double> be20 { get; set; }
    
        public Nullable<double> bz_12 { get; set; }
    
        public Nullable<double> bz_15 { get; set; }
    
        public Nullable<double> bz_18 { get; set; }
    
        public Nullable<double> bz_20 { get; set; }
    
        public Nullable<double> bz_24 { get; set; }
    
        public Nullable<double> bz_3 { get; set; }
    
        public Nullable<double> bz_6 { get; set; }
    
        public Nullable<double> bz_9 { get; set; }

        [StringLength(1)]
        public string cgms { get; set; }

        /// <summary>
        /// Stored separately from the per-time be values; nothing here keeps it equal to their sum.
        /// </summary>
        public Nullable<double> ges_be { get; set; }

        public Nullable<int> ges_kal { get; set; }

        public Nullable<double> k_a_labe { get; set; }

        public Nullable<double> k_a_lmit { get; set; }

        public Nullable<double> k_a_lmor { get; set; }

        public Nullable<double> k_a_lspa { get; set; }

        public Nullable<double> k_a_sabe { get; set; }

        public Nullable<double> k_a_smit { get; set; }

        public Nullable<double> k_a_smor { get; set; }

        public Nullable<double> k_a_sspa { get; set; }

        public Nullable<int> kfa { get; set; }

        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }

        /// <summary>
        /// Third key part; adding a second row with the same date and day for a patient causes a
        /// key conflict.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        public int tag { get; set; }

        [StringLength(3)]
        public string typ_abend { get; set; }

        [StringLength(3)]
        public string typ_mitt { get; set; }

        [StringLength(3)]
        public string typ_morg { get; set; }

        [StringLength(3)]
        public string typ_spat { get; set; }
        /// <summary>
        /// Navigation to the matching verlauf row, loaded lazily because the property is virtual.
        /// </summary>
        public virtual verlauf verlauf { get; set; }

    }
}
