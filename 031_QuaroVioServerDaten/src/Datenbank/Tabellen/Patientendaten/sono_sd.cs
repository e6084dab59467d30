namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    using System = global::System;
    using QuaroVio.Server.Daten.Basisklassen.Datenbank;
    using global::System;
    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using global::System.Data.Entity.Spatial;
    
    /// <summary>
    /// One ultrasound finding per patient and visit date, keyed by auf_dat then pat_nr in that
    /// order.
    /// </summary>
    [Table("dpv_patientendaten.sono_sd")]
    public class sono_sd : DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Returns only pat_nr, so it does not distinguish visits of the same patient.
        /// </summary>
        public override int primaerschluessel => pat_nr;
    
        [Key]
        [Column(Order = 0, TypeName = "date")]
        public System.DateTime auf_dat { get; set; }

        [StringLength(1)]
        public string echogen { get; set; }

        [StringLength(1)]
        public string knoten { get; set; }

        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        [StringLength(20)]
        public string perfussion { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }

        /// <summary>
        /// Nullable so that an unmeasured side stays empty instead of reading as zero.
        /// </summary>
        public Nullable<double> vol_lap_li { get; set; }

        public Nullable<double> vol_lap_re { get; set; }

        [StringLength(1)]
        public string zysten { get; set; }
        public virtual verlauf verlauf { get; set; }

    }
}
