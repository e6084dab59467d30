/*
 * Maps one row of the mitbetr table, keyed by auf_dat and pat_nr. For psych, richt, sonst and team
 * it stores a nullable bool ending in _a and two nullable dates ending in _b and _s. Each date is
 * followed by a one-character column named after it plus f, and richt adds _e and _g flags. start
 * and ende follow a similar date-plus-character pattern with fuz. Nothing in the class ties a date
 * to its companion column, so each is set separately.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
    {
    [Table("dpv_patientendaten.mitbetr")]
    public class mitbetr : DatenbankPatientendatenBasis
        {
        /// <summary>
        /// Gibt die Patientennummer zurück. Wir benötigen das, da der Primärschlüssel aus mehreren Spalten besteht, was für eine generische Datenbankbasisklasse Probleme bereiten würde.
        /// </summary>
        public override int primaerschluessel { get => pat_nr; }

        public int? anfangsber { get; set; }

        [Key]
        [Column(Order = 0, TypeName = "date")]
        public DateTime auf_dat { get; set; }
        public int? dauerbetr { get; set; }

        public int? diagnostik { get; set; }

        /// <summary>
        /// Like auf_dat, every date-typed column keeps only the calendar day, and null leaves the
        /// date unset.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? ende { get; set; }

        [StringLength(1)]
        public string endefuz { get; set; }

        /// <summary>
        /// C# forbids a member named like its enclosing class, so the property is called mitbetr1
        /// and Column maps it back to the mitbetr column. LINQ queries must use mitbetr1.
        /// </summary>
        [Column("mitbetr")]
        [StringLength(1)]
        public string mitbetr1 { get; set; }

        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        public bool? psych_a { get; set; }

        [Column(TypeName = "date")]
        public DateTime? psych_b { get; set; }

        [StringLength(1)]
        public string psych_bf { get; set; }

        [Column(TypeName = "date")]
        public DateTime? psych_s { get; set; }

        [StringLength(1)]
        public string psych_sf { get; set; }

        public bool? richt_a { get; set; }

        [Column(TypeName = "date")]
        public DateTime? richt_b { get; set; }

        [StringLength(1)]
        public string richt_bf { get; set; }

        public bool? richt_e { get; set; }

        public bool? richt_g { get; set; }

        [Column(TypeName = "date")]
        public DateTime? richt_s { get; set; }

        [StringLength(1)]
        public string richt_sf { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }

        public bool? sonst_a { get; set; }

        [Column(TypeName = "date")]
        public DateTime? sonst_b { get; set; }

        [StringLength(1)]
        public string sonst_bf { get; set; }

        [Column(TypeName = "date")]
        public DateTime? sonst_s { get; set; }

        [StringLength(1)]
        public string sonst_sf { get; set; }

        [Column(TypeName = "date")]
        public DateTime? start { get; set; }

        [StringLength(1)]
        public string startfuz { get; set; }

        public bool? team_a { get; set; }

        [Column(TypeName = "date")]
        public DateTime? team_b { get; set; }

        [StringLength(1)]
        public string team_bf { get; set; }

        [Column(TypeName = "date")]
        public DateTime? team_s { get; set; }

        [StringLength(1)]
        public string team_sf { get; set; }

        public int? therapie { get; set; }

        /// <summary>
        /// wgpsych allows up to three characters, the only three-character string in this class.
        /// </summary>
        [StringLength(3)]
        public string wgpsych { get; set; }

        /// <summary>
        /// This navigates to verlauf. Being virtual allows proxy-based lazy loading where it is
        /// enabled.
        /// </summary>
        public virtual verlauf verlauf { get; set; }
        }
    }
