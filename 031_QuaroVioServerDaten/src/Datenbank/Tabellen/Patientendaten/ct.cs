/*
 * Maps rows of dpv_patientendaten.ct to an Entity Framework entity, one row per patient and
 * auf_dat date, with auf_dat then pat_nr as the composite key. Most columns come in parallel sets:
 * b_ and e_ value series with totals, emth_ values split into l_ and s_ groups, k_a_ values in l
 * and s groups numbered 2 to 5, and three-character codes per suffix morg, mitt, abend and spat.
 * Apart from the key every column is nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    [Table("dpv_patientendaten.ct")]
    public class ct : DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Returns pat_nr only, so all dated rows of a patient share it; auf_dat is needed as well
        /// to identify one row.
        /// </summary>
        public override int primaerschluessel
        {
            get
            {
                return pat_nr;
            }
        }

        /// <summary>
        /// Four prefixes, alte, altk, type and typk, each have one three-character field per suffix
        /// abend, mitt, morg and spat; they are declared alphabetically, so each group is split up
        /// in source order.
        /// </summary>
        [StringLength(3)]
        public string alte_abend { get; set; }

        [StringLength(3)]
        public string alte_mitt { get; set; }

        [StringLength(3)]
        public string alte_morg { get; set; }

        [StringLength(3)]
        public string alte_spat { get; set; }

        [StringLength(3)]
        public string altk_abend { get; set; }

        [StringLength(3)]
        public string altk_mitt { get; set; }

        [StringLength(3)]
        public string altk_morg { get; set; }

        [StringLength(3)]
        public string altk_spat { get; set; }

        [Key]
        [Column(Order = 0, TypeName = "date")]
        public DateTime auf_dat { get; set; }

        /// <summary>
        /// The seven b_be columns end in 07, 09, 10, 12, 15, 18 and 20 and are mirrored by seven
        /// e_be columns with the same endings; the _ges_be totals are doubles while the _ges_kal
        /// fields are int.
        /// </summary>
        public double? b_be07 { get; set; }

        public double? b_be09 { get; set; }

        public double? b_be10 { get; set; }

        public double? b_be12 { get; set; }

        public double? b_be15 { get; set; }

        public double? b_be18 { get; set; }

        public double? b_be20 { get; set; }

        public double? b_ges_be { get; set; }

        public int? b_ges_kal { get; set; }

        [StringLength(1)]
        public string bish_pen { get; set; }

        public double? e_be07 { get; set; }

        public double? e_be09 { get; set; }

        public double? e_be10 { get; set; }

        public double? e_be12 { get; set; }

        public double? e_be15 { get; set; }

        public double? e_be18 { get; set; }

        public double? e_be20 { get; set; }

        public double? e_ges_be { get; set; }

        public int? e_ges_kal { get; set; }

        /// <summary>
        /// Pairs with praep below, both free text of up to 254 characters.
        /// </summary>
        [StringLength(254)]
        public string e_praep { get; set; }

        /// <summary>
        /// The only int in the emth group; the l_ and s_ doubles each cover the suffixes ab, mi, mo
        /// and sp.
        /// </summary>
        public int? emth_fakto { get; set; }

        public double? emth_l_ab { get; set; }

        public double? emth_l_mi { get; set; }

        public double? emth_l_mo { get; set; }

        public double? emth_l_sp { get; set; }

        [StringLength(1)]
        public string emth_pen { get; set; }

        public double? emth_s_ab { get; set; }

        public double? emth_s_mi { get; set; }

        public double? emth_s_mo { get; set; }

        public double? emth_s_sp { get; set; }

        public double? ins_abw { get; set; }

        public int? k_a_kfa { get; set; }

        public double? k_a_l2 { get; set; }

        public double? k_a_l3 { get; set; }

        public double? k_a_l4 { get; set; }

        public double? k_a_l5 { get; set; }

        public double? k_a_s2 { get; set; }

        public double? k_a_s3 { get; set; }

        public double? k_a_s4 { get; set; }

        public double? k_a_s5 { get; set; }

        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        /// <summary>
        /// pen_b/pen_e and smrtpn_b/smrtpn_e are nullable bools, so each can be true, false or
        /// unset; the wi_ fields follow the same b/e pairing.
        /// </summary>
        public bool? pen_b { get; set; }

        public bool? pen_e { get; set; }

        [StringLength(254)]
        public string praep { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }

        public bool? smrtpn_b { get; set; }

        public bool? smrtpn_e { get; set; }

        [StringLength(3)]
        public string type_abend { get; set; }

        [StringLength(3)]
        public string type_mitt { get; set; }

        [StringLength(3)]
        public string type_morg { get; set; }

        [StringLength(3)]
        public string type_spat { get; set; }

        [StringLength(3)]
        public string typk_abend { get; set; }

        [StringLength(3)]
        public string typk_mitt { get; set; }

        [StringLength(3)]
        public string typk_morg { get; set; }

        [StringLength(3)]
        public string typk_spat { get; set; }

        [StringLength(3)]
        public string wi_a_b { get; set; }

        [StringLength(3)]
        public string wi_a_e { get; set; }

        public double? wi_d_b { get; set; }

        public double? wi_d_e { get; set; }

        public double? wi_dt_b { get; set; }

        public double? wi_dt_e { get; set; }

        public virtual verlauf verlauf { get; set; }
    }
}
