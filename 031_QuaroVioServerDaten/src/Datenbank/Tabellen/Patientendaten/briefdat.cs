/*
 * Maps one row of dpv_patientendaten.briefdat to an Entity Framework entity derived from
 * DatenbankPatientendatenBasis. Rows are keyed by brief_id alone, while pat_nr and the virtual
 * diabetik navigation tie each row to other data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    [Table("dpv_patientendaten.briefdat")]
    public class briefdat : DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Returns brief_id, the only [Key] column, so the value identifies exactly one row.
        /// </summary>
        public override int primaerschluessel
        {
            get
            {
                return brief_id;
            }
        }

        [StringLength(220)]
        public string adressaten { get; set; }

        public bool? aggregiert { get; set; }

        public int? anzahl { get; set; }

        /// <summary>
        /// Stored as a date without time of day, unlike termin.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime auf_dat { get; set; }

        [Key]
        public int brief_id { get; set; }

        public string inhexcl { get; set; }

        public int pat_nr { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }

        public DateTime termin { get; set; }

        [Column(TypeName = "date")]
        public DateTime? unters_bis { get; set; }

        /// <summary>
        /// This property is a VerschluesselungTextKonvertierer rather than a string, so its length
        /// limit of 200 comes from this attribute instead of StringLength.
        /// </summary>
        [VerschluesselungZeichenkettenlaenge(200)]
        public VerschluesselungTextKonvertierer uschrift { get; set; }

        public bool? vorschau { get; set; }

        [StringLength(3)]
        public string ziel { get; set; }

        [StringLength(254)]
        public string zielopt { get; set; }

        public virtual diabetik diabetik { get; set; }
    }
}
