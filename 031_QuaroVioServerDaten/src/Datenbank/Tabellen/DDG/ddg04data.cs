/*
 * Maps the table dpv_ddg.ddg04data as an entity of one row per pat_nr and auf_dat pair. These two
 * properties carry [Key] and form a composite key ordered by Column Order. The inherited
 * primaerschluessel returns only pat_nr. Most other fields are nullable numbers, nullable dates or
 * strings with a StringLength cap, so unset columns come back as null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.DDG
{
    /// <summary>
    /// Die Klasse repräsentiert die Datenbanktabelle 'ddg04data' der Datenbankdomäne 'dpv_ddg'.
    /// </summary>
    [Table("dpv_ddg.ddg04data")]
    public class ddg04data : Basisklassen.Datenbank.DatenbankDDGBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => pat_nr;

        #region Eigenschaften zu den Datenbankfeldern

        /// <summary>
        /// Nullable double, so a missing value reads as null rather than 0.
        /// </summary>
        public double? alter { get; set; }

        /// <summary>
        /// StringLength sets the maximum length that Entity Framework maps and that DataAnnotations
        /// validation checks; every StringLength(1) field in this class holds at most one
        /// character.
        /// </summary>
        [StringLength(1)]
        public string analoga { get; set; }

        [StringLength(1)]
        public string analogk { get; set; }

        [StringLength(1)]
        public string analogl { get; set; }

        [StringLength(2)]
        public string anz_inj { get; set; }

        /// <summary>
        /// Second part of the composite key (Order 1), after pat_nr. Being a non-nullable DateTime,
        /// it defaults to DateTime.MinValue when not set. Two rows of patient 42 on different dates
        /// both report primaerschluessel 42, so that value alone does not single out a row.
        /// </summary>
        [Key]
        [Column(Order = 1, TypeName = "date")]
        public DateTime auf_dat { get; set; }

        [StringLength(20)]
        public string bdselbst { get; set; }

        public double? bmi { get; set; }

        [StringLength(8)]
        public string bzselbst { get; set; }

        [StringLength(1)]
        public string datenok { get; set; }

        /// <summary>
        /// TypeName "date" maps to a date column without a time part; unlike auf_dat this date may
        /// be null.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? datum { get; set; }

        public double? diabdauer { get; set; }

        [StringLength(3)]
        public string diabtyp { get; set; }

        [StringLength(1)]
        public string dialyse { get; set; }

        [StringLength(1)]
        public string dialyse_ge { get; set; }

        [Column(TypeName = "date")]
        public DateTime? eing_dat { get; set; }

        /// <summary>
        /// No StringLength here, so the length of fehlt is not limited by this class.
        /// </summary>
        public string fehlt { get; set; }

        [StringLength(2)]
        public string fusskompli { get; set; }

        [StringLength(1)]
        public string geschl { get; set; }

        public double? gew { get; set; }

        [StringLength(30)]
        public string gfr_berech { get; set; }

        public double? gros { get; set; }

        /// <summary>
        /// hba1c is text of up to ten characters, while hba1c_s, hba1coben and hba1cunten below are
        /// doubles; numeric work on hba1c needs parsing first.
        /// </summary>
        [StringLength(10)]
        public string hba1c { get; set; }

        public double? hba1c_s { get; set; }

        public double? hba1coben { get; set; }

        public double? hba1cunten { get; set; }

        [StringLength(3)]
        public string hypos { get; set; }

        [StringLength(60)]
        public string inspraep { get; set; }

        public double? insulin { get; set; }
        
        public int? ketos { get; set; }
        
        [StringLength(50)]
        public string klinik { get; set; }
        
        /// <summary>
        /// krea is likewise stored as text of at most ten characters, not as a number.
        /// </summary>
        [StringLength(10)]
        public string krea { get; set; }

        [Column(TypeName = "date")]
        public DateTime? nach_dat { get; set; }
        
        [StringLength(1)]
        public string oad_acarbo { get; set; }
        
        [StringLength(1)]
        public string oad_dpp4 { get; set; }
        
        [StringLength(1)]
        public string oad_glinid { get; set; }

        [StringLength(1)]
        public string oad_glitaz { get; set; }
        
        [StringLength(1)]
        public string oad_glp1 { get; set; }
        
        [StringLength(1)]
        public string oad_metfor { get; set; }

        [StringLength(1)]
        public string oad_sglt2 { get; set; }
        
        [StringLength(1)]
        public string oad_sulfon { get; set; }
        
        [StringLength(1)]
        public string orantidiab { get; set; }

        /// <summary>
        /// First part of the composite key (Order 0) and the only value that primaerschluessel
        /// returns.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int pat_nr { get; set; }
        
        [StringLength(1)]
        public string pumpe { get; set; }

        /// <summary>
        /// The four blood-pressure-style fields rrdia, rrdia_pat, rrsys and rrsys_pat are nullable
        /// ints, so a missing value reads as null, not 0.
        /// </summary>
        public int? rrdia { get; set; }

        public int? rrdia_pat { get; set; }

        public int? rrsys { get; set; }

        public int? rrsys_pat { get; set; }

        /// <summary>
        /// Stored as a date only, so any time of day given here is not kept.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? schulung { get; set; }

        [StringLength(1)]
        public string schwanger { get; set; }

        [StringLength(40)]
        public string therziel { get; set; }

        public double? ualbumin { get; set; }
        
        [StringLength(30)]
        public string unt_art { get; set; }
        
        [StringLength(2)]
        public string wellbeing { get; set; }
        #endregion
    }
}
