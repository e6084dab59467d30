using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    /// <summary>
    /// Photo records holding a name and a path; the image data itself is not in this table.
    /// </summary>
    [Table("dpv_patientendaten.fotos")]
    public class fotos: DatenbankPatientendatenBasis
    {
        #region Konstruktoren...
        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public fotos ()
            : base()
        {
            // Both sets start empty so either many-to-many side can be filled without a null
            // check.
            this.fussdoku = new HashSet<fussdoku>();
            fussdoku1 = new HashSet<fussdoku>();
        }
        #endregion

        /// <summary>
        /// Gibt den Primärschlüssel/den Identschlüssel der Tabelle zurück.
        /// </summary>
        public override int primaerschluessel
        {
            get { return this.foto_id; }
        }

        public int? art { get; set; } // art

        [Column(TypeName = "date")]
        public DateTime? auf_dat { get; set; } // auf_dat

        public VerschluesselungTextKonvertierer bemerkung { get; set; } // bemerkung

        [Key]
        public int foto_id { get; set; } // foto_id (Primary key)

        [StringLength(254)]
        public string foto_name { get; set; } // foto_name (length: 254)

        [StringLength(254)]
        public string foto_pfad { get; set; } // foto_pfad (length: 254)

        /// <summary>
        /// Nullable; a photo can exist without a patient number.
        /// </summary>
        public int? pat_nr { get; set; } // pat_nr

        [StringLength(5)]
        public string signatur { get; set; } // signatur (length: 5)

        // Reverse navigation
        public virtual ICollection<fussdoku> fussdoku { get; set; } // Many to many mapping
        /// <summary>
        /// A second many-to-many collection to the same fussdoku type; the two are mapped
        /// separately.
        /// </summary>
        public virtual ICollection<fussdoku> fussdoku1 { get; set; } // Many to many mapping

        // Foreign keys
        public virtual verlauf verlauf { get; set; } // Fk_fotos_verlauf

    }
}
