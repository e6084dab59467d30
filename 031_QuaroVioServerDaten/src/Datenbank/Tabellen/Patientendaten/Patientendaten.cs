/*
 * Maps seven tables of the dpv_patientendaten schema to Entity Framework 6 entity classes, one
 * class per table, each deriving from DatenbankPatientendatenBasis and overriding
 * primaerschluessel. Six classes (ict, impfung, inklusion, kickcovid, laborz1, leber) share one
 * shape: a composite key of the date auf_dat followed by pat_nr, a five-character signatur, and a
 * virtual verlauf navigation property. kostentraeger instead has the single key k_id, holds its
 * address columns as VerschluesselungTextKonvertierer values, and exposes a collection of diabetik
 * rows. The annotations set column names, types, lengths and key order for the model, and nullable
 * value types keep an unset column distinct from zero or false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    using System = global::System;
  /// <summary>
  /// Entity for the ict table. Most columns come in pairs ending in b and e. The prefixes dbe, ebe,
  /// gkh, kfa and verz each carry fourteen nullable doubles over the stems ab, fr, mi, sp, zm1, zm2
  /// and zm3, and typa and typk repeat the same fourteen names as strings.
  /// </summary>
  [Table("dpv_patientendaten.ict")]
  public class ict : DatenbankPatientendatenBasis
  {
    /// <summary>
    /// Primärschlüssel
    /// </summary>
    public override int primaerschluessel
    {
      // Returns pat_nr alone, which is only the second part of the composite key. Rows for the
      // same pat_nr on different auf_dat days therefore report the same primaerschluessel, so code
      // that must tell rows apart also has to read auf_dat.
      get
      {
        return this.pat_nr;
      }
    }
    /// <summary>
    /// First key part. When a class has more than one Key property, Entity Framework 6 needs
    /// Column(Order) on each of them, and orders 0 and 1 fix the value order for lookups such as
    /// Find(auf_dat, pat_nr). TypeName date keeps only the calendar day, so entries at 08:00 and
    /// 17:00 on the same day map to the same key.
    /// </summary>
    [Key]
    [Column(Order = 0, TypeName = "date")]
    public System.DateTime auf_dat { get; set; }
    /// <summary>
    /// Nullable&lt;int&gt; maps to a nullable column. An unset value reads back as null rather than
    /// 0, so a stored 0 and a missing value stay distinct.
    /// </summary>
    public Nullable<int> bolr_b { get; set; }
    public Nullable<int> bolr_e { get; set; }
    /// <summary>
    /// First of the fourteen dbe columns. Each stem has a b and an e variant, for example dbe_abb
    /// and dbe_abe, and the same stems recur under ebe, gkh, kfa and verz below, so adding a stem
    /// means adding it to every prefix group.
    /// </summary>
    public Nullable<double> dbe_abb { get; set; }
    public Nullable<double> dbe_abe { get; set; }
    public Nullable<double> dbe_frb { get; set; }
    public Nullable<double> dbe_fre { get; set; }
    public Nullable<double> dbe_mib { get; set; }
    public Nullable<double> dbe_mie { get; set; }
    public Nullable<double> dbe_spb { get; set; }
    public Nullable<double> dbe_spe { get; set; }
    public Nullable<double> dbe_zm1b { get; set; }
    public Nullable<double> dbe_zm1e { get; set; }
    public Nullable<double> dbe_zm2b { get; set; }
    public Nullable<double> dbe_zm2e { get; set; }
    public Nullable<double> dbe_zm3b { get; set; }
    public Nullable<double> dbe_zm3e { get; set; }
    public Nullable<double> ebe_abb { get; set; }
    public Nullable<double> ebe_abe { get; set; }
    public Nullable<double> ebe_frb { get; set; }
    public Nullable<double> ebe_fre { get; set; }
    public Nullable<double> ebe_mib { get; set; }
    public Nullable<double> ebe_mie { get; set; }
    public Nullable<double> ebe_spb { get; set; }
    public Nullable<double> ebe_spe { get; set; }
    public Nullable<double> ebe_zm1b { get; set; }
    public Nullable<double> ebe_zm1e { get; set; }
    public Nullable<double> ebe_zm2b { get; set; }
    public Nullable<double> ebe_zm2e { get; set; }
    public Nullable<double> ebe_zm3b { get; set; }
    public Nullable<double> ebe_zm3e { get; set; }
    /// <summary>
    /// The gkal pair follows the bolr pattern of one b and one e value without the seven stems.
    /// </summary>
    public Nullable<double> gkal_b { get; set; }
    public Nullable<double> gkal_e { get; set; }
    public Nullable<double> gkh_abb { get; set; }
    public Nullable<double> gkh_abe { get; set; }
    public Nullable<double> gkh_frb { get; set; }
    public Nullable<double> gkh_fre { get; set; }
    public Nullable<double> gkh_mib { get; set; }
    public Nullable<double> gkh_mie { get; set; }
    public Nullable<double> gkh_spb { get; set; }
    public Nullable<double> gkh_spe { get; set; }
    public Nullable<double> gkh_zm1b { get; set; }
    public Nullable<double> gkh_zm1e { get; set; }
    public Nullable<double> gkh_zm2b { get; set; }
    public Nullable<double> gkh_zm2e { get; set; }
    public Nullable<double> gkh_zm3b { get; set; }
    public Nullable<double> gkh_zm3e { get; set; }
    /// <summary>
    /// Single value per row, unlike the paired columns around it.
    /// </summary>
    public Nullable<double> ins_abw { get; set; }
    public Nullable<double> kfa_abb { get; set; }
    public Nullable<double> kfa_abe { get; set; }
    public Nullable<double> kfa_frb { get; set; }
    public Nullable<double> kfa_fre { get; set; }
    public Nullable<double> kfa_mib { get; set; }
    public Nullable<double> kfa_mie { get; set; }
    public Nullable<double> kfa_spb { get; set; }
    public Nullable<double> kfa_spe { get; set; }
    public Nullable<double> kfa_zm1b { get; set; }
    public Nullable<double> kfa_zm1e { get; set; }
    public Nullable<double> kfa_zm2b { get; set; }
    public Nullable<double> kfa_zm2e { get; set; }
    public Nullable<double> kfa_zm3b { get; set; }
    public Nullable<double> kfa_zm3e { get; set; }
    /// <summary>
    /// Second key part. Its position among the alphabetically ordered properties does not matter,
    /// because the key order comes from Column(Order = 1).
    /// </summary>
    [Key]
    [Column(Order = 1)]
    public int pat_nr { get; set; }
    /// <summary>
    /// Entity Framework 6 uses StringLength both as the column's maximum length and for validation
    /// on SaveChanges when validation on save is enabled, so a 255-character value fails validation
    /// there rather than being sent to the database.
    /// </summary>
    [StringLength(254)]
    public string praep_b { get; set; }
    [StringLength(254)]
    public string praep_e { get; set; }
    /// <summary>
    /// Nullable&lt;bool&gt; gives three states: true, false and null for not recorded.
    /// </summary>
    public Nullable<bool> rechnegkh { get; set; }
    /// <summary>
    /// Holds at most five characters. The same column appears in every class of this file except
    /// kostentraeger.
    /// </summary>
    [StringLength(5)]
    public string signatur { get; set; }
    public Nullable<bool> smrtpn_b { get; set; }
    public Nullable<bool> smrtpn_e { get; set; }
    /// <summary>
    /// typa and typk repeat the fourteen stem names of the numeric groups as strings limited to
    /// five characters each.
    /// </summary>
    [StringLength(5)]
    public string typa_abb { get; set; }
    [StringLength(5)]
    public string typa_abe { get; set; }
    [StringLength(5)]
    public string typa_frb { get; set; }
    [StringLength(5)]
    public string typa_fre { get; set; }
    [StringLength(5)]
    public string typa_mib { get; set; }
    [StringLength(5)]
    public string typa_mie { get; set; }
    [StringLength(5)]
    public string typa_spb { get; set; }
    [StringLength(5)]
    public string typa_spe { get; set; }
    [StringLength(5)]
    public string typa_zm1b { get; set; }
    [StringLength(5)]
    public string typa_zm1e { get; set; }
    [StringLength(5)]
    public string typa_zm2b { get; set; }
    [StringLength(5)]
    public string typa_zm2e { get; set; }
    [StringLength(5)]
    public string typa_zm3b { get; set; }
    [StringLength(5)]
    public string typa_zm3e { get; set; }
    [StringLength(5)]
    public string typk_abb { get; set; }
    [StringLength(5)]
    public string typk_abe { get; set; }
    [StringLength(5)]
    public string typk_frb { get; set; }
    [StringLength(5)]
    public string typk_fre { get; set; }
    [StringLength(5)]
    public string typk_mib { get; set; }
    [StringLength(5)]
    public string typk_mie { get; set; }
    [StringLength(5)]
    public string typk_spb { get; set; }
    [StringLength(5)]
    public string typk_spe { get; set; }
    [StringLength(5)]
    public string typk_zm1b { get; set; }
    [StringLength(5)]
    public string typk_zm1e { get; set; }
    [StringLength(5)]
    public string typk_zm2b { get; set; }
    [StringLength(5)]
    public string typk_zm2e { get; set; }
    [StringLength(5)]
    public string typk_zm3b { get; set; }
    [StringLength(5)]
    public string typk_zm3e { get; set; }
    /// <summary>
    /// Last numeric group, with the same fourteen stem names as dbe, ebe, gkh and kfa.
    /// </summary>
    public Nullable<double> verz_abb { get; set; }
    public Nullable<double> verz_abe { get; set; }
    public Nullable<double> verz_frb { get; set; }
    public Nullable<double> verz_fre { get; set; }
    public Nullable<double> verz_mib { get; set; }
    public Nullable<double> verz_mie { get; set; }
    public Nullable<double> verz_spb { get; set; }
    public Nullable<double> verz_spe { get; set; }
    public Nullable<double> verz_zm1b { get; set; }
    public Nullable<double> verz_zm1e { get; set; }
    public Nullable<double> verz_zm2b { get; set; }
    public Nullable<double> verz_zm2e { get; set; }
    public Nullable<double> verz_zm3b { get; set; }
    public Nullable<double> verz_zm3e { get; set; }
    /// <summary>
    /// Virtual so that Entity Framework proxies can lazy-load the related verlauf row when lazy
    /// loading is enabled. Otherwise it stays null unless it is loaded explicitly, for example with
    /// Include.
    /// </summary>
    public virtual verlauf verlauf { get; set; }
  }
  /// <summary>
  /// Datensatz Tabelle impfung
  /// </summary>
  [Table("dpv_patientendaten.impfung")]
  public class impfung : DatenbankPatientendatenBasis
  {
    /// <summary>
    /// Primärschlüssel
    /// </summary>
    public override int primaerschluessel
    {
      // Same rule as in ict: returns pat_nr only, so the value does not single out one auf_dat
      // row.
      get
      {
        return this.pat_nr;
      }
    }
    /// <summary>
    /// Key order 0, stored as a date, as in every dated table here.
    /// </summary>
    [Key]
    [Column(Order = 0, TypeName = "date")]
    public System.DateTime auf_dat { get; set; }
    /// <summary>
    /// Allows at most one character. The StringLength check passes null, so a missing entry is
    /// stored as NULL.
    /// </summary>
    [StringLength(1)]
    public string covid { get; set; }
    [StringLength(1)]
    public string grippe { get; set; }
    /// <summary>
    /// A second date that is not part of the key. It may be null, and like auf_dat it holds only
    /// the day.
    /// </summary>
    [Column(TypeName = "date")]
    public Nullable<System.DateTime> impf_dat { get; set; }
    [StringLength(1)]
    public string impf_df { get; set; }
    /// <summary>
    /// Key order 1 together with auf_dat. Neither part alone is unique across this table.
    /// </summary>
    [Key]
    [Column(Order = 1)]
    public int pat_nr { get; set; }
    [StringLength(1)]
    public string pneumo { get; set; }
    [StringLength(5)]
    public string signatur { get; set; }
    [StringLength(1)]
    public string zoster { get; set; }
    /// <summary>
    /// Lazily loadable link to verlauf, as in ict.
    /// </summary>
    public virtual verlauf verlauf { get; set; }
  }
  /// <summary>
  /// Datensatz Tabelle inklusion
  /// </summary>
  [Table("dpv_patientendaten.inklusion")]
  public class inklusion : DatenbankPatientendatenBasis
  {
    /// <summary>
    /// Primärschlüssel
    /// </summary>
    public override int primaerschluessel
    {
      // Returns pat_nr only, shared by all auf_dat rows of one pat_nr.
      get
      {
        return this.pat_nr;
      }
    }
    [Key]
    [Column(Order = 0, TypeName = "date")]
    public System.DateTime auf_dat { get; set; }
    /// <summary>
    /// Nullable int, so zero and not recorded stay different.
    /// </summary>
    public Nullable<int> grad_behin { get; set; }
    [StringLength(1)]
    public string krankb { get; set; }
    /// <summary>
    /// krankb, leist and pfleg each pair a one-character column with a _d column of its own length:
    /// 4, 4 and 2 characters.
    /// </summary>
    [StringLength(4)]
    public string krankb_d { get; set; }
    [StringLength(1)]
    public string krankenpfl { get; set; }
    [StringLength(1)]
    public string leist { get; set; }
    [StringLength(4)]
    public string leist_d { get; set; }
    /// <summary>
    /// The eight merk_ columns are independent nullable flags, and null keeps an unanswered flag
    /// apart from false.
    /// </summary>
    public Nullable<bool> merk_ag { get; set; }
    public Nullable<bool> merk_b { get; set; }
    public Nullable<bool> merk_bl { get; set; }
    public Nullable<bool> merk_g { get; set; }
    public Nullable<bool> merk_gl { get; set; }
    public Nullable<bool> merk_h { get; set; }
    public Nullable<bool> merk_rf { get; set; }
    public Nullable<bool> merk_tbl { get; set; }
    [Key]
    [Column(Order = 1)]
    public int pat_nr { get; set; }
    [StringLength(1)]
    public string pfleg { get; set; }
    [StringLength(2)]
    public string pfleg_d { get; set; }
    /// <summary>
    /// Stored as a one-character string rather than a number, so comparisons on it are textual.
    /// </summary>
    [StringLength(1)]
    public string pflegegrad { get; set; }
    [StringLength(5)]
    public string signatur { get; set; }
    public virtual verlauf verlauf { get; set; }
  }
  /// <summary>
  /// Datensatz Tabelle kickcovid
  /// </summary>
  [Table("dpv_patientendaten.kickcovid")]
  public class kickcovid : DatenbankPatientendatenBasis
  {
    /// <summary>
    /// Primärschlüssel
    /// </summary>
    public override int primaerschluessel
    {
      // Returns pat_nr only, like the other dated tables.
      get
      {
        return this.pat_nr;
      }
    }
    /// <summary>
    /// Key order 0, date only.
    /// </summary>
    [Key]
    [Column(Order = 0, TypeName = "date")]
    public System.DateTime auf_dat { get; set; }
    /// <summary>
    /// Columns fall into e_, ek_ and j_ groups, and the e_ and j_ groups each carry their own date
    /// (e_datum, j_datum) besides the key date auf_dat.
    /// </summary>
    [StringLength(2)]
    public string e_angst { get; set; }
    [StringLength(1)]
    public string e_ausfer { get; set; }
    [StringLength(1)]
    public string e_ausfph { get; set; }
    [StringLength(1)]
    public string e_ausfps { get; set; }
    /// <summary>
    /// Nullable day-only date of the e_ group, independent of auf_dat.
    /// </summary>
    [Column(TypeName = "date")]
    public Nullable<System.DateTime> e_datum { get; set; }
    [StringLength(2)]
    public string e_gefahr { get; set; }
    public Nullable<bool> e_sp_abp { get; set; }
    public Nullable<bool> e_sp_abs { get; set; }
    [StringLength(1)]
    public string e_sp_alt { get; set; }
    [StringLength(1)]
    public string e_sp_anz { get; set; }
    [StringLength(1)]
    public string e_sp_aus { get; set; }
    /// <summary>
    /// Three numbered nullable flags sharing the e_spabs stem. The free text e_spabsg next to them
    /// allows up to 254 characters.
    /// </summary>
    public Nullable<bool> e_spabs1 { get; set; }
    public Nullable<bool> e_spabs2 { get; set; }
    public Nullable<bool> e_spabs3 { get; set; }
    [StringLength(254)]
    public string e_spabsg { get; set; }
    [StringLength(2)]
    public string e_spaltz { get; set; }
    /// <summary>
    /// The only column of this class typed VerschluesselungTextKonvertierer rather than string.
    /// Unlike the kostentraeger columns of that type, it carries no
    /// VerschluesselungZeichenkettenlaengeAttribute.
    /// </summary>
    public VerschluesselungTextKonvertierer e_spange { get; set; }
    public Nullable<int> e_spausn { get; set; }
    [StringLength(2)]
    public string e_spzufr { get; set; }
    [StringLength(2)]
    public string e_st_ber { get; set; }
    [StringLength(2)]
    public string e_st_bet { get; set; }
    public Nullable<bool> e_st_bfx { get; set; }
    public Nullable<bool> e_st_btx { get; set; }
    [StringLength(2)]
    public string e_st_erk { get; set; }
    public Nullable<bool> e_st_erx { get; set; }
    [StringLength(2)]
    public string e_st_fin { get; set; }
    public Nullable<bool> e_st_fix { get; set; }
    [StringLength(2)]
    public string e_st_par { get; set; }
    public Nullable<bool> e_st_pax { get; set; }
    [StringLength(2)]
    public string e_stress { get; set; }
    [StringLength(1)]
    public string e_wer { get; set; }
    /// <summary>
    /// Longest text column of this class, limited to 180 characters.
    /// </summary>
    [StringLength(180)]
    public string e_wer_sb { get; set; }
    /// <summary>
    /// The e_who5_ columns numbered 1 to 5 are separate one-character strings, and any of them may
    /// be null on its own.
    /// </summary>
    [StringLength(1)]
    public string e_who5_1 { get; set; }
    [StringLength(1)]
    public string e_who5_2 { get; set; }
    [StringLength(1)]
    public string e_who5_3 { get; set; }
    [StringLength(1)]
    public string e_who5_4 { get; set; }
    [StringLength(1)]
    public string e_who5_5 { get; set; }
    [StringLength(2)]
    public string ek_einsa { get; set; }
    [StringLength(2)]
    public string ek_st_er { get; set; }
    [StringLength(2)]
    public string ek_st_fa { get; set; }
    [StringLength(2)]
    public string ek_st_fr { get; set; }
    [StringLength(2)]
    public string ek_st_fz { get; set; }
    [StringLength(2)]
    public string ek_st_sc { get; set; }
    [StringLength(2)]
    public string ek_stres { get; set; }
    /// <summary>
    /// Nullable count value. Null keeps not recorded apart from 0.
    /// </summary>
    public Nullable<int> j_anzpru { get; set; }
    [StringLength(1)]
    public string j_comput { get; set; }
    /// <summary>
    /// Day-only date of the j_ group, separate from e_datum and auf_dat.
    /// </summary>
    [Column(TypeName = "date")]
    public Nullable<System.DateTime> j_datum { get; set; }
    [StringLength(2)]
    public string j_einsam { get; set; }
    [StringLength(2)]
    public string j_gesand { get; set; }
    [StringLength(2)]
    public string j_gessel { get; set; }
    [StringLength(1)]
    public string j_handy { get; set; }
    public Nullable<bool> j_home_x { get; set; }
    [StringLength(2)]
    public string j_homesc { get; set; }
    [StringLength(2)]
    public string j_infiz { get; set; }
    [StringLength(1)]
    public string j_musik { get; set; }
    [StringLength(1)]
    public string j_schule { get; set; }
    [StringLength(1)]
    public string j_spiel { get; set; }
    [StringLength(2)]
    public string j_st_erk { get; set; }
    [StringLength(2)]
    public string j_st_fam { get; set; }
    [StringLength(2)]
    public string j_st_fre { get; set; }
    [StringLength(2)]
    public string j_st_frz { get; set; }
    [StringLength(2)]
    public string j_st_sch { get; set; }
    [StringLength(2)]
    public string j_stress { get; set; }
    [StringLength(1)]
    public string j_tv { get; set; }
    /// <summary>
    /// Key order 1. Its place at the end of the alphabetical list does not affect key order.
    /// </summary>
    [Key]
    [Column(Order = 1)]
    public int pat_nr { get; set; }
    [StringLength(5)]
    public string signatur { get; set; }
    /// <summary>
    /// Lazily loadable verlauf link, as in the other dated tables.
    /// </summary>
    public virtual verlauf verlauf { get; set; }
  }
  /// <summary>
  /// Datensatz Tabelle Kostenträger von Diabetikern
  /// </summary>
  [Table("dpv_patientendaten.kostentraeger")]
  public class kostentraeger : DatenbankPatientendatenBasis
  {
    /// <summary>
    /// Primärschlüssel
    /// </summary>
    public override int primaerschluessel
    {
      // Returns k_id, the only key column of this table, so unlike the dated tables the value
      // identifies one row on its own.
      get
      {
        return this.k_id;
      }
    }
    /// <summary>
    /// Creates an empty diabetik collection so that a freshly constructed entity can have rows
    /// added without a null check.
    /// </summary>
    public kostentraeger()
    {
      this.diabetik = new HashSet<diabetik>();
    }
    /// <summary>
    /// Single-column key. This class has no auf_dat and no verlauf link.
    /// </summary>
    [Key]
    public int k_id { get; set; }
    /// <summary>
    /// Passes 512 as the length for k_name, k_ort and k_strasse, and 60 for k_plz below.
    /// </summary>
    [VerschluesselungZeichenkettenlaengeAttribute(512)]
    public VerschluesselungTextKonvertierer k_name { get; set; }
    [VerschluesselungZeichenkettenlaengeAttribute(512)]
    public VerschluesselungTextKonvertierer k_ort { get; set; }
    [VerschluesselungZeichenkettenlaengeAttribute(60)]
    public VerschluesselungTextKonvertierer k_plz { get; set; }
    [VerschluesselungZeichenkettenlaengeAttribute(512)]
    public VerschluesselungTextKonvertierer k_strasse { get; set; }
    /// <summary>
    /// Many side of the relation as seen from kostentraeger. It is virtual, so proxies can load it
    /// lazily when lazy loading is enabled.
    /// </summary>
    public virtual ICollection<diabetik> diabetik { get; set; }
  }
  /// <summary>
  /// Datensatz Tabelle Labor
  /// </summary>
  [Table("dpv_patientendaten.laborz1")]
  public class laborz1 : DatenbankPatientendatenBasis
  {
    /// <summary>
    /// Primärschlüssel
    /// </summary>
    public override int primaerschluessel
    {
      // Returns pat_nr only, as in the other dated tables.
      get
      {
        return this.pat_nr;
      }
    }
    /// <summary>
    /// The ak_ columns are strings of up to 11 characters, unlike the nullable double lab values
    /// that follow, so they are compared as text.
    /// </summary>
    [StringLength(11)]
    public string ak_endom { get; set; }
    [StringLength(11)]
    public string ak_igages { get; set; }
    [StringLength(11)]
    public string ak_tgaigg { get; set; }
    /// <summary>
    /// Each lab value is a nullable double, and null means not measured rather than 0.
    /// </summary>
    public Nullable<double> amylase { get; set; }
    public Nullable<double> apob { get; set; }
    /// <summary>
    /// Key order 0 even though it is declared after the ak_ columns. Only Column(Order) decides the
    /// key position.
    /// </summary>
    [Key]
    [Column(Order = 0, TypeName = "date")]
    public System.DateTime auf_dat { get; set; }
    public Nullable<double> ck { get; set; }
    public Nullable<double> crp { get; set; }
    public Nullable<double> cys_c { get; set; }
    public Nullable<double> eisen { get; set; }
    public Nullable<double> ery { get; set; }
    public Nullable<double> exthbmw { get; set; }
    public Nullable<double> exthbsd { get; set; }
    public Nullable<double> ferritin { get; set; }
    public Nullable<double> harnsaeure { get; set; }
    public Nullable<double> hb { get; set; }
    public Nullable<double> hcy { get; set; }
    public Nullable<double> hk { get; set; }
    public Nullable<double> leuko { get; set; }
    public Nullable<double> lipase { get; set; }
    public Nullable<double> lpa { get; set; }
    /// <summary>
    /// Key order 1, paired with auf_dat.
    /// </summary>
    [Key]
    [Column(Order = 1)]
    public int pat_nr { get; set; }
    [StringLength(5)]
    public string signatur { get; set; }
    public Nullable<double> transferrn { get; set; }
    public Nullable<double> vit_b12 { get; set; }
    public Nullable<double> vit_d { get; set; }
    public virtual verlauf verlauf { get; set; }
  }
  /// <summary>
  /// Datensatz Tabelle leber
  /// </summary>
  [Table("dpv_patientendaten.leber")]
  public class leber : DatenbankPatientendatenBasis
  {
    /// <summary>
    /// Primärschlüssel
    /// </summary>
    public override int primaerschluessel
    {
      // Returns pat_nr only, shared across that pat_nr's auf_dat rows.
      get
      {
        return this.pat_nr;
      }
    }
    /// <summary>
    /// The atem, exsp and insp groups each store a max and a min column as independent nullable
    /// doubles.
    /// </summary>
    public Nullable<double> atem_max { get; set; }
    public Nullable<double> atem_min { get; set; }
    [Key]
    [Column(Order = 0, TypeName = "date")]
    public System.DateTime auf_dat { get; set; }
    public Nullable<double> axilla { get; set; }
    public Nullable<double> exsp_max { get; set; }
    public Nullable<double> exsp_min { get; set; }
    /// <summary>
    /// Text columns here have individual limits: 23 for genitaet, 10 for lwinkel, 15 for venen and
    /// 16 for verteilung.
    /// </summary>
    [StringLength(23)]
    public string genitaet { get; set; }
    public Nullable<double> gros { get; set; }
    public Nullable<double> insp_max { get; set; }
    public Nullable<double> insp_min { get; set; }
    [StringLength(10)]
    public string lwinkel { get; set; }
    public Nullable<double> medio_cla { get; set; }
    [Key]
    [Column(Order = 1)]
    public int pat_nr { get; set; }
    [StringLength(5)]
    public string signatur { get; set; }
    public Nullable<double> sternal { get; set; }
    [StringLength(15)]
    public string venen { get; set; }
    [StringLength(16)]
    public string verteilung { get; set; }
    /// <summary>
    /// Lazily loadable verlauf link, the same shape as in the other dated tables.
    /// </summary>
    public virtual verlauf verlauf { get; set; }
  }
}
