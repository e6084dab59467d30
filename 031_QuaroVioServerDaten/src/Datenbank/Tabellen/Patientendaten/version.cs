/*
 * Maps the dpv_patientendaten.version table, keyed by a string of up to 30 characters, and exposes
 * exportdat as today's date, computed on each read and never stored.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    [Table("dpv_patientendaten.version")]
    public class version : DatenbankPatientendatenBasis
    {
        [NotMapped]
        public DateTime exportdat => DateTime.Today;

        [Column(TypeName = "date")]
        public DateTime? auf_dat { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }

        /// <summary>
        /// Named version1 because a member cannot share its class's name; Column maps it back to
        /// the version column.
        /// </summary>
        [Key]
        [Column("version")]
        [StringLength(30)]
        public string version1 { get; set; }
    }
}
