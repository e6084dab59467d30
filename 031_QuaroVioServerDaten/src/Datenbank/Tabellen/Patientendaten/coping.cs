/*
 * Maps rows of dpv_patientendaten.coping to an Entity Framework entity, one row per patient and
 * auf_dat date, with auf_dat then pat_nr as the composite key. Besides an optional cop_dat it
 * stores four sets of single-character answers, each set with its own total field: gad7 items 1 to
 * 7, paid items 1 to 20, phq9 items 1 to 9 plus phq9_zus, and who5 items 1 to 5. Every answer and
 * total is a nullable string, so an unanswered item is stored as NULL.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    [Table("dpv_patientendaten.coping")]
    public class coping : DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Returns pat_nr only, so all dated rows of one patient share this value; auf_dat is
        /// needed too to single out a row.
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

        /// <summary>
        /// Unlike auf_dat, this date is nullable and not part of the key.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? cop_dat { get; set; }

        [StringLength(1)]
        public string gad7_1 { get; set; }

        [StringLength(1)]
        public string gad7_2 { get; set; }

        [StringLength(1)]
        public string gad7_3 { get; set; }

        [StringLength(1)]
        public string gad7_4 { get; set; }

        [StringLength(1)]
        public string gad7_5 { get; set; }

        [StringLength(1)]
        public string gad7_6 { get; set; }

        [StringLength(1)]
        public string gad7_7 { get; set; }

        /// <summary>
        /// The total is held as text of up to two characters, not as a number, so any arithmetic on
        /// it needs a parse first.
        /// </summary>
        [StringLength(2)]
        public string gad7_ges { get; set; }

        /// <summary>
        /// The paid properties are declared in string order (1, 10, 11 … 19, 2, 20, 3 …), so source
        /// order is not item order; the 20 items and paid_ges map to columns by name.
        /// </summary>
        [StringLength(1)]
        public string paid_1 { get; set; }

        [StringLength(1)]
        public string paid_10 { get; set; }

        [StringLength(1)]
        public string paid_11 { get; set; }

        [StringLength(1)]
        public string paid_12 { get; set; }

        [StringLength(1)]
        public string paid_13 { get; set; }

        [StringLength(1)]
        public string paid_14 { get; set; }

        [StringLength(1)]
        public string paid_15 { get; set; }

        [StringLength(1)]
        public string paid_16 { get; set; }

        [StringLength(1)]
        public string paid_17 { get; set; }

        [StringLength(1)]
        public string paid_18 { get; set; }

        [StringLength(1)]
        public string paid_19 { get; set; }

        [StringLength(1)]
        public string paid_2 { get; set; }

        [StringLength(1)]
        public string paid_20 { get; set; }

        [StringLength(1)]
        public string paid_3 { get; set; }

        [StringLength(1)]
        public string paid_4 { get; set; }

        [StringLength(1)]
        public string paid_5 { get; set; }

        [StringLength(1)]
        public string paid_6 { get; set; }

        [StringLength(1)]
        public string paid_7 { get; set; }

        [StringLength(1)]
        public string paid_8 { get; set; }

        [StringLength(1)]
        public string paid_9 { get; set; }

        /// <summary>
        /// Allows up to five characters, while the other three totals allow two.
        /// </summary>
        [StringLength(5)]
        public string paid_ges { get; set; }

        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        [StringLength(1)]
        public string phq9_1 { get; set; }

        [StringLength(1)]
        public string phq9_2 { get; set; }

        [StringLength(1)]
        public string phq9_3 { get; set; }

        [StringLength(1)]
        public string phq9_4 { get; set; }

        [StringLength(1)]
        public string phq9_5 { get; set; }

        [StringLength(1)]
        public string phq9_6 { get; set; }

        [StringLength(1)]
        public string phq9_7 { get; set; }

        [StringLength(1)]
        public string phq9_8 { get; set; }

        [StringLength(1)]
        public string phq9_9 { get; set; }

        [StringLength(2)]
        public string phq9_ges { get; set; }

        /// <summary>
        /// An extra single-character field beside the nine phq9 items and phq9_ges.
        /// </summary>
        [StringLength(1)]
        public string phq9_zus { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }

        [StringLength(1)]
        public string who5_1 { get; set; }

        [StringLength(1)]
        public string who5_2 { get; set; }

        [StringLength(1)]
        public string who5_3 { get; set; }

        [StringLength(1)]
        public string who5_4 { get; set; }

        [StringLength(1)]
        public string who5_5 { get; set; }

        [StringLength(2)]
        public string who5_ges { get; set; }

        public virtual verlauf verlauf { get; set; }
    }
}
