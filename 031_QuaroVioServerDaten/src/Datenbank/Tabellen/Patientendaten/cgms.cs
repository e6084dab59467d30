/*
 * Maps rows of dpv_patientendaten.cgms to an Entity Framework entity with the composite key
 * auf_dat then pat_nr, so a patient has at most one row per date. The measurement columns are
 * nullable and may stay empty.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    [Table("dpv_patientendaten.cgms")]
    public class cgms : DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Returns pat_nr only, so every dated row of the same patient gives the same value;
        /// auf_dat is needed as well to pick out a single row.
        /// </summary>
        public override int primaerschluessel
        {
            get
            {
                return pat_nr;
            }
        }

        [Key]
        [Column(Order = 0, TypeName = "date")]
        public DateTime auf_dat { get; set; }

        [StringLength(254)]
        public string geraet { get; set; }

        public double? hoch_gl { get; set; }

        [StringLength(100)]
        public string indikation { get; set; }

        public double? mittelwert { get; set; }

        public double? nied_gluk { get; set; }

        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        public int? rech_gl { get; set; }

        public int? rech_glh { get; set; }

        public int? rech_gln { get; set; }

        public double? scanstag { get; set; }

        public double? shoch_gl { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }

        public double? snied_gluk { get; set; }

        public double? tir { get; set; }

        public double? varkoeff { get; set; }

        public double? zhoch_gl { get; set; }

        public double? znied_gl { get; set; }

        /// <summary>
        /// Being virtual lets Entity Framework lazy-load the related verlauf row through a proxy.
        /// </summary>
        public virtual verlauf verlauf { get; set; }
    }
}
