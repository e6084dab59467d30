/*
 * Maps five tables of the dpv_patientendaten schema to Entity Framework entity classes, using data
 * annotations for table names, keys, column types and string lengths. Four of the classes (teste,
 * ualbumin, uberweis, vaskul) are keyed by the pair auf_dat plus pat_nr and each carries a virtual
 * navigation to a verlauf entity. transfer_empfaenger stands alone, keyed by eid, with no
 * navigation. Each class derives from DatenbankPatientendatenBasis and overrides
 * primaerschluessel, which hands the base class one int per row. There is no logic beyond the
 * mapping: Entity Framework fills and reads the properties directly.
 */
using System;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using QuaroVio.Server.Daten.Basisklassen.Datenbank;

    /// <summary>
    /// The schema-qualified name in Table puts the entity in the dpv_patientendaten schema, so a
    /// rename must change both parts of the string.
    /// </summary>
    [Table("dpv_patientendaten.teste")]
    public class teste : DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Returns only pat_nr, not the full composite key, so two rows of the same patient with
        /// different auf_dat values give the same primaerschluessel.
        /// </summary>
        public override int primaerschluessel => pat_nr;

        /// <summary>
        /// auf_dat and pat_nr together form the composite key; the Order values fix their sequence,
        /// which Entity Framework needs whenever more than one property carries Key. TypeName date
        /// stores the day only, so a value set to 14:30 reads back at midnight of that day.
        /// </summary>
        [Key]
        [Column(Order = 0, TypeName = "date")]
        public DateTime auf_dat { get; set; }

        /// <summary>
        /// The ga_ columns come in sub-groups named by a middle part and a numeric suffix; each is
        /// nullable, so a missing value is stored as null rather than zero.
        /// </summary>
        public double? ga_bz1_0 { get; set; }

        public double? ga_bz1_1 { get; set; }

        public double? ga_bz1_10 { get; set; }

        public double? ga_bz1_15 { get; set; }

        public double? ga_bz1_20 { get; set; }

        public double? ga_bz1_3 { get; set; }

        public double? ga_bz1_30 { get; set; }

        public double? ga_bz1_40 { get; set; }

        public double? ga_bz1_5 { get; set; }

        public double? ga_bz2_15 { get; set; }

        public double? ga_bz2_30 { get; set; }

        public double? ga_bz2_45 { get; set; }

        public double? ga_bz2_60 { get; set; }

        public double? ga_cp1_0 { get; set; }

        public double? ga_cp1_1 { get; set; }

        public double? ga_cp1_10 { get; set; }

        public double? ga_cp1_15 { get; set; }

        public double? ga_cp1_20 { get; set; }

        public double? ga_cp1_3 { get; set; }

        public double? ga_cp1_30 { get; set; }

        public double? ga_cp1_40 { get; set; }

        public double? ga_cp1_5 { get; set; }

        public double? ga_cp2_15 { get; set; }

        public double? ga_cp2_30 { get; set; }

        public double? ga_cp2_45 { get; set; }

        public double? ga_cp2_60 { get; set; }

        public double? ga_ir1_0 { get; set; }

        public double? ga_ir1_1 { get; set; }

        public double? ga_ir1_10 { get; set; }

        public double? ga_ir1_15 { get; set; }

        public double? ga_ir1_20 { get; set; }

        public double? ga_ir1_3 { get; set; }

        public double? ga_ir1_30 { get; set; }

        public double? ga_ir1_40 { get; set; }

        public double? ga_ir1_5 { get; set; }

        public double? ga_ir2_15 { get; set; }

        public double? ga_ir2_30 { get; set; }

        public double? ga_ir2_45 { get; set; }

        public double? ga_ir2_60 { get; set; }

        /// <summary>
        /// The ge_ groups use suffixes up to 60 where the ga_ groups stop at 40 in their first
        /// sub-group, so code that loops over suffixes must not assume one shared list.
        /// </summary>
        public double? ge_bz1_0 { get; set; }

        public double? ge_bz1_1 { get; set; }

        public double? ge_bz1_10 { get; set; }

        public double? ge_bz1_15 { get; set; }

        public double? ge_bz1_20 { get; set; }

        public double? ge_bz1_3 { get; set; }

        public double? ge_bz1_30 { get; set; }

        public double? ge_bz1_45 { get; set; }

        public double? ge_bz1_5 { get; set; }

        public double? ge_bz1_60 { get; set; }

        public double? ge_cp1_0 { get; set; }

        public double? ge_cp1_1 { get; set; }

        public double? ge_cp1_10 { get; set; }

        public double? ge_cp1_15 { get; set; }

        public double? ge_cp1_20 { get; set; }

        public double? ge_cp1_3 { get; set; }

        public double? ge_cp1_30 { get; set; }

        public double? ge_cp1_45 { get; set; }

        public double? ge_cp1_5 { get; set; }

        public double? ge_cp1_60 { get; set; }

        public double? ge_ir1_0 { get; set; }

        public double? ge_ir1_1 { get; set; }

        public double? ge_ir1_10 { get; set; }

        public double? ge_ir1_15 { get; set; }

        public double? ge_ir1_20 { get; set; }

        public double? ge_ir1_3 { get; set; }

        public double? ge_ir1_30 { get; set; }

        public double? ge_ir1_45 { get; set; }

        public double? ge_ir1_5 { get; set; }

        public double? ge_ir1_60 { get; set; }

        /// <summary>
        /// The gl_ groups have no digit after the middle part and use even suffixes from 0 to 20
        /// plus 15, eight columns per group.
        /// </summary>
        public double? gl_bz_0 { get; set; }

        public double? gl_bz_10 { get; set; }

        public double? gl_bz_15 { get; set; }

        public double? gl_bz_2 { get; set; }

        public double? gl_bz_20 { get; set; }

        public double? gl_bz_4 { get; set; }

        public double? gl_bz_6 { get; set; }

        public double? gl_bz_8 { get; set; }

        public double? gl_cp_0 { get; set; }

        public double? gl_cp_10 { get; set; }

        public double? gl_cp_15 { get; set; }

        public double? gl_cp_2 { get; set; }

        public double? gl_cp_20 { get; set; }

        public double? gl_cp_4 { get; set; }

        public double? gl_cp_6 { get; set; }

        public double? gl_cp_8 { get; set; }

        public double? gl_imi_0 { get; set; }

        public double? gl_imi_10 { get; set; }

        public double? gl_imi_15 { get; set; }

        public double? gl_imi_2 { get; set; }

        public double? gl_imi_20 { get; set; }

        public double? gl_imi_4 { get; set; }

        public double? gl_imi_6 { get; set; }

        public double? gl_imi_8 { get; set; }

        /// <summary>
        /// The og_ groups hold five columns each, with suffixes 0, 30, 60, 90 and 120.
        /// </summary>
        public double? og_bz_0 { get; set; }

        public double? og_bz_120 { get; set; }

        public double? og_bz_30 { get; set; }

        public double? og_bz_60 { get; set; }

        public double? og_bz_90 { get; set; }

        public double? og_cp_0 { get; set; }

        public double? og_cp_120 { get; set; }

        public double? og_cp_30 { get; set; }

        public double? og_cp_60 { get; set; }

        public double? og_cp_90 { get; set; }

        public double? og_ir_0 { get; set; }

        public double? og_ir_120 { get; set; }

        public double? og_ir_30 { get; set; }

        public double? og_ir_60 { get; set; }

        public double? og_ir_90 { get; set; }

        /// <summary>
        /// Second part of the composite key; it is also the value primaerschluessel returns.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        /// <summary>
        /// StringLength limits the text to 5 characters; Entity Framework validation rejects a
        /// longer string when saving.
        /// </summary>
        [StringLength(5)]
        public string signatur { get; set; }

        /// <summary>
        /// The ta_ groups resemble the ga_ groups but their first sub-groups lack the suffix 15, so
        /// they have seven columns each instead of nine.
        /// </summary>
        public double? ta_bz1_0 { get; set; }

        public double? ta_bz1_1 { get; set; }

        public double? ta_bz1_10 { get; set; }

        public double? ta_bz1_20 { get; set; }

        public double? ta_bz1_3 { get; set; }

        public double? ta_bz1_40 { get; set; }

        public double? ta_bz1_5 { get; set; }

        public double? ta_bz2_15 { get; set; }

        public double? ta_bz2_30 { get; set; }

        public double? ta_bz2_45 { get; set; }

        public double? ta_bz2_60 { get; set; }

        public double? ta_cp1_0 { get; set; }

        public double? ta_cp1_1 { get; set; }

        public double? ta_cp1_10 { get; set; }

        public double? ta_cp1_20 { get; set; }

        public double? ta_cp1_3 { get; set; }

        public double? ta_cp1_40 { get; set; }

        public double? ta_cp1_5 { get; set; }

        public double? ta_cp2_15 { get; set; }

        public double? ta_cp2_30 { get; set; }

        public double? ta_cp2_45 { get; set; }

        public double? ta_cp2_60 { get; set; }

        public double? ta_ir1_0 { get; set; }

        public double? ta_ir1_1 { get; set; }

        public double? ta_ir1_10 { get; set; }

        public double? ta_ir1_20 { get; set; }

        public double? ta_ir1_3 { get; set; }

        public double? ta_ir1_40 { get; set; }

        public double? ta_ir1_5 { get; set; }

        public double? ta_ir2_15 { get; set; }

        public double? ta_ir2_30 { get; set; }

        public double? ta_ir2_45 { get; set; }

        public double? ta_ir2_60 { get; set; }

        /// <summary>
        /// Virtual allows Entity Framework to load the related verlauf lazily through a proxy when
        /// lazy loading is on; otherwise it stays null unless included in the query.
        /// </summary>
        public virtual verlauf verlauf { get; set; }
    }


    /// <summary>
    /// Unlike the other classes here it has a single-column key and no verlauf navigation.
    /// </summary>
    [Table("dpv_patientendaten.transfer_empfaenger")]
    public class transfer_empfaenger : DatenbankPatientendatenBasis
    {
        /// <summary>
        /// eid is the whole key, so primaerschluessel identifies a row uniquely here.
        /// </summary>
        public override int primaerschluessel => eid;

        [Key]
        public int eid { get; set; }

        /// <summary>
        /// The lengths 50, 180 and 10 on these strings are checked by data annotation validation on
        /// save, so a 51-character email fails validation.
        /// </summary>
        [StringLength(50)]
        public string email { get; set; }

        [StringLength(180)]
        public string ename { get; set; }

        [StringLength(10)]
        public string esignat { get; set; }
    }


    /// <summary>
    /// Keyed like teste by auf_dat and pat_nr, with the same column order.
    /// </summary>
    [Table("dpv_patientendaten.ualbumin")]
    public class ualbumin : DatenbankPatientendatenBasis
    {
        public override int primaerschluessel => pat_nr;

        [Key]
        [Column(Order = 0, TypeName = "date")]
        public DateTime auf_dat { get; set; }

        /// <summary>
        /// dial_dat and trans_dat are nullable date columns, so a row may leave them empty; like
        /// auf_dat they drop the time of day.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? dial_dat { get; set; }

        /// <summary>
        /// A one-character code field; dialyse and transplant both allow at most one character.
        /// </summary>
        [StringLength(1)]
        public string dialyse { get; set; }

        public double? nierefrei { get; set; }

        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        public double? protein { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }

        /// <summary>
        /// Stored as nullable integers, not as one-character strings like most flags in these
        /// classes.
        /// </summary>
        public int? sono_ni_li { get; set; }

        public int? sono_ni_re { get; set; }

        [Column(TypeName = "date")]
        public DateTime? trans_dat { get; set; }

        [StringLength(1)]
        public string transplant { get; set; }

        public double? ua_acr { get; set; }

        public double? ua_konz { get; set; }

        public double? ua_samm { get; set; }

        public double? ualfrei { get; set; }

        public double? urin_album { get; set; }

        /// <summary>
        /// Same lazy-loading navigation to verlauf as in teste.
        /// </summary>
        public virtual verlauf verlauf { get; set; }
    }


    /// <summary>
    /// Apart from the key columns, signatur, ueberreha and datenext, every column in this class is
    /// a string of at most one character.
    /// </summary>
    [Table("dpv_patientendaten.uberweis")]
    public class uberweis : DatenbankPatientendatenBasis
    {
        /// <summary>
        /// As in the other date-keyed classes, this returns pat_nr alone.
        /// </summary>
        public override int primaerschluessel => pat_nr;

        [StringLength(1)]
        public string albueber { get; set; }

        [Key]
        [Column(Order = 0, TypeName = "date")]
        public DateTime auf_dat { get; set; }

        [StringLength(1)]
        public string augenarzt { get; set; }

        [StringLength(1)]
        public string awechsel { get; set; }

        [StringLength(1)]
        public string bz_mess { get; set; }

        [StringLength(1)]
        public string bz_wert { get; set; }

        /// <summary>
        /// datenext is the only non-key date column here; it is nullable and stores the day only.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? datenext { get; set; }

        [StringLength(1)]
        public string diab_symp { get; set; }

        [StringLength(1)]
        public string diabstat { get; set; }

        [StringLength(1)]
        public string diabstatv { get; set; }

        [StringLength(1)]
        public string ernber { get; set; }

        [StringLength(1)]
        public string fussein { get; set; }

        [StringLength(1)]
        public string fussintv { get; set; }

        [StringLength(1)]
        public string fussueber { get; set; }

        [StringLength(1)]
        public string hausarzt { get; set; }

        [StringLength(1)]
        public string hba1cziel { get; set; }

        [StringLength(1)]
        public string intervall { get; set; }

        [StringLength(1)]
        public string khdiabet { get; set; }

        [StringLength(1)]
        public string khfolge { get; set; }

        [StringLength(1)]
        public string m_behfuss { get; set; }

        [StringLength(1)]
        public string m_behfussv { get; set; }

        [StringLength(1)]
        public string oggt { get; set; }

        [StringLength(1)]
        public string ophtal { get; set; }

        [StringLength(1)]
        public string ophthalv { get; set; }

        /// <summary>
        /// Second key column after auf_dat, matching the order used in the other date-keyed
        /// classes.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        [StringLength(1)]
        public string pulsueber { get; set; }

        [StringLength(1)]
        public string rrziel { get; set; }

        [StringLength(1)]
        public string schw_gepl { get; set; }

        [StringLength(1)]
        public string schwerpkt { get; set; }

        [StringLength(1)]
        public string sensueber { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }

        [StringLength(1)]
        public string sonst_begl { get; set; }

        [StringLength(1)]
        public string sppnein { get; set; }

        [StringLength(1)]
        public string tabak { get; set; }

        [StringLength(1)]
        public string training { get; set; }

        [StringLength(1)]
        public string ueberakut { get; set; }

        [StringLength(1)]
        public string ueberfuss { get; set; }

        [StringLength(1)]
        public string uebernein { get; set; }

        [StringLength(1)]
        public string ueberpaed { get; set; }

        /// <summary>
        /// ueberreha allows up to 10 characters, unlike the neighbouring one-character fields, so
        /// values longer than one character are valid only here.
        /// </summary>
        [StringLength(10)]
        public string ueberreha { get; set; }

        [StringLength(1)]
        public string ueberschwa { get; set; }

        [StringLength(1)]
        public string uebersonst { get; set; }

        [StringLength(1)]
        public string ueberspp { get; set; }

        [StringLength(1)]
        public string vertreter { get; set; }

        [StringLength(1)]
        public string zielhba1c { get; set; }

        /// <summary>
        /// Navigation to the related verlauf entity, loaded lazily when Entity Framework's lazy
        /// loading is on.
        /// </summary>
        public virtual verlauf verlauf { get; set; }
    }


    /// <summary>
    /// Holds paired left and right columns (suffixes _li and _re) for each item, keyed by auf_dat
    /// and pat_nr.
    /// </summary>
    [Table("dpv_patientendaten.vaskul")]
    public class vaskul : DatenbankPatientendatenBasis
    {
        public override int primaerschluessel => pat_nr;

        [StringLength(1)]
        public string ampu_kn_li { get; set; }

        [StringLength(1)]
        public string ampu_kn_re { get; set; }

        [StringLength(1)]
        public string ampu_ob_li { get; set; }

        [StringLength(1)]
        public string ampu_ob_re { get; set; }

        [StringLength(1)]
        public string ampu_un_li { get; set; }

        [StringLength(1)]
        public string ampu_un_re { get; set; }

        [StringLength(1)]
        public string arthrop_li { get; set; }

        [StringLength(1)]
        public string arthrop_re { get; set; }

        [Key]
        [Column(Order = 0, TypeName = "date")]
        public DateTime auf_dat { get; set; }

        [StringLength(1)]
        public string bypass_li { get; set; }

        [StringLength(1)]
        public string bypass_re { get; set; }

        [StringLength(1)]
        public string claudicati { get; set; }

        /// <summary>
        /// geh_ohne is the only integer column in this class; null means no value was recorded.
        /// </summary>
        public int? geh_ohne { get; set; }

        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        [StringLength(1)]
        public string puls_li { get; set; }

        [StringLength(1)]
        public string puls_re { get; set; }

        /// <summary>
        /// The ratio columns are nullable doubles per side, unlike the one-character codes around
        /// them.
        /// </summary>
        public double? ratio_li { get; set; }

        public double? ratio_re { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }

        [StringLength(1)]
        public string ulk_ak_li { get; set; }

        [StringLength(1)]
        public string ulk_ak_re { get; set; }

        [StringLength(1)]
        public string ulk_geh_li { get; set; }

        [StringLength(1)]
        public string ulk_geh_re { get; set; }

        /// <summary>
        /// The wagner columns allow up to 10 characters per side, wider than the other code fields
        /// in this class.
        /// </summary>
        [StringLength(10)]
        public string wagner_li { get; set; }

        [StringLength(10)]
        public string wagner_re { get; set; }

        /// <summary>
        /// Same lazy-loading navigation to verlauf as in the other date-keyed classes.
        /// </summary>
        public virtual verlauf verlauf { get; set; }
    }
}
