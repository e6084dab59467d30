/*
 * Maps one row of the medikat table to an entity class. The row has a composite key of auf_dat and
 * pat_nr, a long run of nullable one-character string columns grouped by name prefix from adi_ to
 * sul_, one nullable flag, a five-character signatur and a navigation to verlauf. The class holds
 * data only. Its one computed member is primaerschluessel, which gives the shared base class a
 * single int in place of the two-column key. Properties without a Column name map to columns of
 * the same name by convention.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
    {
    /// <summary>
    /// primaerschluessel below returns pat_nr alone, so it is not unique per row. A patient with
    /// rows on two different auf_dat days yields the same value for both, and only the pair auf_dat
    /// plus pat_nr identifies one row.
    /// </summary>
    [Table("dpv_patientendaten.medikat")]
    public class medikat : DatenbankPatientendatenBasis
        {
        /// <summary>
        /// Gibt die Patientennummer zurück. Wir benötigen das, da der Primärschlüssel aus mehreren Spalten besteht, was für eine generische Datenbankbasisklasse
        /// Probleme bereiten würde.
        /// </summary>
        public override int primaerschluessel { get => pat_nr; }

        /// <summary>
        /// This is the first part of the composite key (Order = 0). A date column keeps only the
        /// calendar day, so the key allows at most one medikat row per patient per day. A time of
        /// day set on auf_dat does not tell two rows apart.
        /// </summary>
        [Key]
        [Column(Order = 0, TypeName = "date")]
        public DateTime auf_dat { get; set; }

        /// <summary>
        /// This is the second key part. The Order values, not the order of declaration, fix the key
        /// column sequence as auf_dat first and pat_nr second.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        /// <summary>
        /// Every adi_ to sul_ column has the same shape: a string capped at one character by
        /// StringLength(1). None is marked Required, so null is allowed next to any single
        /// character. The cap is enforced by validation that honours data annotations and sets the
        /// column length the model assumes.
        /// </summary>
        [StringLength(1)]
        public string adi_glp2 { get; set; }

        [StringLength(1)]
        public string adi_glp3 { get; set; }

        [StringLength(1)]
        public string adi_glpa { get; set; }

        [StringLength(1)]
        public string adi_nalt { get; set; }

        [StringLength(1)]
        public string adi_orli { get; set; }

        [StringLength(1)]
        public string adi_rimo { get; set; }

        [StringLength(1)]
        public string adi_sibu { get; set; }

        [StringLength(1)]
        public string alp_acarb { get; set; }

        [StringLength(1)]
        public string alp_miglit { get; set; }

        [StringLength(1)]
        public string alp_sonst { get; set; }

        [StringLength(1)]
        public string gli_nate { get; set; }

        [StringLength(1)]
        public string gli_repa { get; set; }

        [StringLength(1)]
        public string gli_sonst { get; set; }

        /// <summary>
        /// The hyp_ block holds fourteen one-character columns, each set independently. Nothing in
        /// this class derives one from another or checks them against each other.
        /// </summary>
        [StringLength(1)]
        public string hyp_acehem { get; set; }

        [StringLength(1)]
        public string hyp_acerez { get; set; }

        [StringLength(1)]
        public string hyp_alpha { get; set; }

        [StringLength(1)]
        public string hyp_beta { get; set; }

        [StringLength(1)]
        public string hyp_caant { get; set; }

        [StringLength(1)]
        public string hyp_diur { get; set; }

        [StringLength(1)]
        public string hyp_dius { get; set; }

        [StringLength(1)]
        public string hyp_diut { get; set; }

        [StringLength(1)]
        public string hyp_mra { get; set; }

        [StringLength(1)]
        public string hyp_mrans { get; set; }

        [StringLength(1)]
        public string hyp_renin { get; set; }

        [StringLength(1)]
        public string hyp_sonst { get; set; }

        [StringLength(1)]
        public string hyp_vaso { get; set; }

        [StringLength(1)]
        public string ink_albi { get; set; }

        [StringLength(1)]
        public string ink_dula { get; set; }

        [StringLength(1)]
        public string ink_exan { get; set; }

        /// <summary>
        /// ink_exan_r is its own column next to ink_exan. Both are single characters and are stored
        /// independently.
        /// </summary>
        [StringLength(1)]
        public string ink_exan_r { get; set; }

        [StringLength(1)]
        public string ink_lina { get; set; }

        [StringLength(1)]
        public string ink_lira { get; set; }

        [StringLength(1)]
        public string ink_lixi { get; set; }

        [StringLength(1)]
        public string ink_saxa { get; set; }

        [StringLength(1)]
        public string ink_sema { get; set; }

        [StringLength(1)]
        public string ink_semo { get; set; }

        [StringLength(1)]
        public string ink_sita { get; set; }

        [StringLength(1)]
        public string ink_tirz { get; set; }

        [StringLength(1)]
        public string ink_vilda { get; set; }

        /// <summary>
        /// The ins_ block follows the same one-character pattern. Some of its suffixes repeat those
        /// of the hyp_ block (acehem, acerez, beta, diur, mrans), but the columns are distinct and
        /// nothing links them.
        /// </summary>
        [StringLength(1)]
        public string ins_acehem { get; set; }

        [StringLength(1)]
        public string ins_acerez { get; set; }

        [StringLength(1)]
        public string ins_beta { get; set; }

        [StringLength(1)]
        public string ins_digi { get; set; }

        [StringLength(1)]
        public string ins_diur { get; set; }

        [StringLength(1)]
        public string ins_ivab { get; set; }

        [StringLength(1)]
        public string ins_miner { get; set; }

        [StringLength(1)]
        public string ins_mrans { get; set; }

        [StringLength(1)]
        public string ins_sacu { get; set; }

        [StringLength(1)]
        public string ins_sglt2 { get; set; }

        [StringLength(1)]
        public string ins_sonst { get; set; }

        [StringLength(1)]
        public string kor_beta { get; set; }

        [StringLength(1)]
        public string kor_caant { get; set; }

        [StringLength(1)]
        public string kor_nitrat { get; set; }

        [StringLength(1)]
        public string kor_oant { get; set; }

        [StringLength(1)]
        public string kor_sonst { get; set; }
     
        [StringLength(1)]
        public string kor_thro { get; set; }

        [StringLength(1)]
        public string lip_bemp { get; set; }

        [StringLength(1)]
        public string lip_ezet { get; set; }

        [StringLength(1)]
        public string lip_fibr { get; set; }

        [StringLength(1)]
        public string lip_icos { get; set; }

        [StringLength(1)]
        public string lip_incl { get; set; }

        [StringLength(1)]
        public string lip_niko { get; set; }

        [StringLength(1)]
        public string lip_pcsk9 { get; set; }
        
        [StringLength(1)]
        public string lip_sonst { get; set; }

        [StringLength(1)]
        public string lip_statin { get; set; }
        
        /// <summary>
        /// med_bish is the only bool? in this class. Unlike the one-character strings around it, it
        /// has exactly three states: true, false and null for unset.
        /// </summary>
        public bool? med_bish { get; set; }

        /// <summary>
        /// The nep_, neu_ and sd_ blocks continue the one-character pattern. As everywhere here, a
        /// blank value is null rather than a placeholder character unless a caller writes one.
        /// </summary>
        [StringLength(1)]
        public string nep_ace { get; set; }

        [StringLength(1)]
        public string nep_anti { get; set; }

        [StringLength(1)]
        public string nep_miner { get; set; }

        [StringLength(1)]
        public string nep_mra { get; set; }

        [StringLength(1)]
        public string nep_sonst { get; set; }

        [StringLength(1)]
        public string neu_benf { get; set; }

        [StringLength(1)]
        public string neu_capsai { get; set; }

        [StringLength(1)]
        public string neu_dulox { get; set; }

        [StringLength(1)]
        public string neu_gabape { get; set; }

        [StringLength(1)]
        public string neu_pregab { get; set; }

        [StringLength(1)]
        public string neu_sonst { get; set; }
   
        [StringLength(1)]
        public string neu_thioc { get; set; }

        [StringLength(1)]
        public string sd_jod { get; set; }

        [StringLength(1)]
        public string sd_lthyrox { get; set; }

        [StringLength(1)]
        public string sd_statika { get; set; }

        [StringLength(1)]
        public string sen_pio { get; set; }

        [StringLength(1)]
        public string sen_rosi { get; set; }

        [StringLength(1)]
        public string sen_sonst { get; set; }

        /// <summary>
        /// The sgl_ block holds eight one-character columns in the same shape as the rest.
        /// </summary>
        [StringLength(1)]
        public string sgl_bexa { get; set; }

        [StringLength(1)]
        public string sgl_empagl { get; set; }
     
        [StringLength(1)]
        public string sgl_ertugl { get; set; }
    
        [StringLength(1)]
        public string sgl_forxig { get; set; }

        [StringLength(1)]
        public string sgl_invoka { get; set; }

        [StringLength(1)]
        public string sgl_ipra { get; set; }

        [StringLength(1)]
        public string sgl_luse { get; set; }

        [StringLength(1)]
        public string sgl_tofo { get; set; }

        /// <summary>
        /// signatur sits between the sgl_ and sul_ columns and allows up to five characters. It is
        /// the only string column here longer than one character.
        /// </summary>
        [StringLength(5)]
        public string signatur { get; set; }


        /// <summary>
        /// The sul_ block closes the medication columns with the same one-character limit.
        /// </summary>
        [StringLength(1)]
        public string sul_glib { get; set; }

        [StringLength(1)]
        public string sul_glim { get; set; }


        [StringLength(1)]
        public string sul_sonst { get; set; }

        /// <summary>
        /// This navigates to the verlauf entity. Being virtual lets the entity framework substitute
        /// a proxy that loads it on first access where lazy loading is enabled; otherwise it is
        /// filled only when a query loads it.
        /// </summary>
        public virtual verlauf verlauf { get; set; }
        }
    }
