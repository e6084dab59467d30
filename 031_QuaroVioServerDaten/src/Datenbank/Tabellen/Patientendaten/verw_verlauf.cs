/*
 * Maps one row of dpv_patientendaten.verw_verlauf, keyed by auf_dat and verw_nr, and links back to
 * its verw_stamm parent through verw_nr.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    [Table("dpv_patientendaten.verw_verlauf")]
    public class verw_verlauf : DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Returns only verw_nr, so every row belonging to one parent reports the same value
        /// whatever its auf_dat.
        /// </summary>
        public override int primaerschluessel => verw_nr;

        /// <summary>
        /// The ak_ columns here allow 5 characters, fewer than the 11 allowed by the corresponding
        /// columns in verlauf.
        /// </summary>
        [StringLength(5)]
        public string ak_gad { get; set; }

        [StringLength(5)]
        public string ak_ia2 { get; set; }

        [StringLength(5)]
        public string ak_ica { get; set; }

        [StringLength(5)]
        public string ak_insulin { get; set; }

        [StringLength(5)]
        public string ak_zn8t { get; set; }

        [StringLength(1)]
        public string artgg { get; set; }

        /// <summary>
        /// First key part, with a date-only column type, so one parent can have at most one row per
        /// calendar day.
        /// </summary>
        [Key]
        [Column(Order = 0, TypeName = "date")]
        public DateTime auf_dat { get; set; }

        public double? gew { get; set; }

        public double? gros { get; set; }

        public int? mad { get; set; }

        public VerschluesselungTextKonvertierer medikament { get; set; }

        public int? rrdia { get; set; }

        public int? rrsys { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }

        [Key]
        [Column(Order = 1)]
        public int verw_nr { get; set; }

        /// <summary>
        /// Virtual navigation to the parent row whose key equals verw_nr.
        /// </summary>
        public virtual verw_stamm verw_stamm { get; set; }
    }
}
