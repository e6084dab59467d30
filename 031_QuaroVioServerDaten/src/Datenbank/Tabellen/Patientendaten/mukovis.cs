using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
    {
    /// <summary>
    /// Lung findings per patient and visit date. Every nullable value may be missing for a given
    /// visit.
    /// </summary>
    [Table("dpv_patientendaten.mukovis")]
    public class mukovis : DatenbankPatientendatenBasis
        {
        /// <summary>
        /// Gibt die Patientennummer zurück. Wir benötigen das, da der Primärschlüssel aus mehreren Spalten besteht, was für eine generische Datenbankbasisklasse Probleme bereiten würde.
        /// </summary>
        public override int primaerschluessel { get => pat_nr; }

        /// <summary>
        /// The key date has no time of day. It is separate from lung_dat, which is also date-only
        /// and may be null.
        /// </summary>
        [Key]
        [Column(Order = 0, TypeName = "date")]
        public DateTime auf_dat { get; set; }
        
        public int? exazerb { get; set; }
        
        /// <summary>
        /// fev1 and vc are nullable doubles. Null means not measured, so don't read it as zero.
        /// </summary>
        public double? fev1 { get; set; }
        
        [Column(TypeName = "date")]
        public DateTime? lung_dat { get; set; }

        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }
       
        public int? sondierung { get; set; }
        
        public int? steroide { get; set; }
       
        public double? vc { get; set; }

        /// <summary>
        /// Virtual navigation to the visit that owns this row, lazy-loaded when the context allows
        /// it.
        /// </summary>
        public virtual verlauf verlauf { get; set; }
        }
    }
