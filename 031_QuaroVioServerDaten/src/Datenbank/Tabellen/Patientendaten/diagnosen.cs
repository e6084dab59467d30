using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    /// <summary>
    /// Diagnoses recorded for a patient, one row per icd_id.
    /// </summary>
    [Table("dpv_patientendaten.diagnosen")]
    public class diagnosen: DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Gibt den Primärschlüssel/den Identschlüssel der Tabelle zurück.
        /// </summary>
        public override int primaerschluessel
        {
            // Returns icd_id, the row key, which is not the ICD code stored in icdcode.
            get { return this.icd_id; }
        }

        [Column(TypeName = "date")]
        public DateTime? auf_dat { get; set; } // auf_dat

        [Column(TypeName = "date")]
        public DateTime? b_diag { get; set; } // b_diag

        /// <summary>
        /// One-character codes that go with the dates beside them, b_diag and e_diag.
        /// </summary>
        [StringLength(1)]
        public string b_diag_f { get; set; } // b_diag_f (length: 1)

        [Column(TypeName = "date")]
        public DateTime? d_diag { get; set; } // d_diag

        [StringLength(1)]
        public string d_seite { get; set; } // d_seite (length: 1)

        [StringLength(1)]
        public string d_status { get; set; } // d_status (length: 1)

        [Column(TypeName = "date")]
        public DateTime? e_diag { get; set; } // e_diag

        [StringLength(1)]
        public string e_diag_f { get; set; } // e_diag_f (length: 1)

        /// <summary>
        /// Primary key of the diagnosis row.
        /// </summary>
        [Key]
        public int icd_id { get; set; } // icd_id (Primary key)

        [StringLength(254)]
        public string icdbeschr { get; set; } // icdbeschr (length: 254)

        [StringLength(10)]
        public string icdcode { get; set; } // icdcode (length: 10)

        /// <summary>
        /// Nullable, so a diagnosis row can exist without a patient number.
        /// </summary>
        public int? pat_nr { get; set; } // pat_nr

        [StringLength(5)]
        public string signatur { get; set; } // signatur (length: 5)

        // Reverse navigation
        public virtual verlauf verlauf { get; set; } // verlauf.diagnosen_verlauf

    }
}
