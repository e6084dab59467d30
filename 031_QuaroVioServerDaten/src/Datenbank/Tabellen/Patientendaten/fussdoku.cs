/*
 * Maps one row of dpv_patientendaten.fussdoku, identified by the pair auf_dat and pat_nr, so a
 * patient can have one row per auf_dat day. primaerschluessel returns pat_nr alone and therefore
 * repeats across a patient's rows. Most findings are pairs of nullable ints with _li and _re
 * suffixes, and free-text columns are capped by StringLength. Several text columns use
 * VerschluesselungTextKonvertierer instead of string. The row links to one verlauf record and to
 * two fotos records.
 */
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

/// <inheritdoc/>
[Table("dpv_patientendaten.fussdoku")]
public class fussdoku : DatenbankPatientendatenBasis
{
    /// <inheritdoc/>
    public override int primaerschluessel => pat_nr;

    /// <summary>
    /// StringLength(254) bounds this text to 254 characters, and null passes because no Required
    /// attribute is present.
    /// </summary>
    [StringLength(254)]
    public string anti_text { get; set; }

    /// <summary>
    /// Nullable ints such as this one stay null when nothing was entered, so readers must not treat
    /// a missing value as 0.
    /// </summary>
    public int? antibio { get; set; }

    public int? asr_li { get; set; }

    public int? asr_re { get; set; }

    /// <summary>
    /// The date type keeps only the calendar day, so two entries for the same patient on one day
    /// collide on the key (auf_dat, pat_nr).
    /// </summary>
    [Key]
    [Column(Order = 0, TypeName = "date")]
    public DateTime auf_dat { get; set; }

    [StringLength(254)]
    public string bypass_li { get; set; }

    [StringLength(254)]
    public string bypass_re { get; set; }

    public int? cvi_art { get; set; }

    public int? cvi_li { get; set; }

    public int? cvi_re { get; set; }

    public int? d_li { get; set; }

    public int? d_re { get; set; }

    /// <summary>
    /// These properties use VerschluesselungTextKonvertierer rather than string and carry no length
    /// attribute, so no length limit is declared for them here.
    /// </summary>
    public VerschluesselungTextKonvertierer d_sonst_li { get; set; }

    public VerschluesselungTextKonvertierer d_sonst_re { get; set; }

    public int? d1_li { get; set; }

    public int? d1_re { get; set; }

    public int? deform { get; set; }

    public VerschluesselungTextKonvertierer diagnosen { get; set; }

    public int? dlcm_li { get; set; }

    public int? dlcm_re { get; set; }

    public int? doap_li { get; set; }

    public int? doap_re { get; set; }

    public int? dopl_li { get; set; }

    public int? dopl_re { get; set; }

    [StringLength(254)]
    public string dopl_sonst { get; set; }

    public int? dorsa_li { get; set; }

    public int? dorsa_re { get; set; }

    [Column(TypeName = "date")]
    public DateTime? duplex_dat { get; set; }

    public int? duplex_li { get; set; }

    public int? duplex_re { get; set; }

    public int? e_li { get; set; }

    public int? e_re { get; set; }

    public int? femo_li { get; set; }

    public int? femo_re { get; set; }

    public int? foto_li { get; set; }

    public int? foto_re { get; set; }

    /// <summary>
    /// fotoidli and fotoidre are plain nullable ints; no attribute in this class ties them to the
    /// fotos and fotos1 navigations.
    /// </summary>
    public int? fotoidli { get; set; }

    public int? fotoidre { get; set; }

    public int? fuss_op { get; set; }

    [Column(TypeName = "date")]
    public DateTime? fussbef { get; set; }

    public int? hallux_li { get; set; }

    public int? hallux_re { get; set; }

    /// <summary>
    /// The 512 limit here comes from VerschluesselungZeichenkettenlaenge, not StringLength.
    /// ueberwarzt uses the same bound, while the other converter-typed properties declare none.
    /// </summary>
    [VerschluesselungZeichenkettenlaenge(512)]
    public VerschluesselungTextKonvertierer hausarzt { get; set; }

    public int? i_li { get; set; }

    public int? i_re { get; set; }

    public int? ischae_li { get; set; }

    public int? ischae_re { get; set; }

    public int? ischaemie { get; set; }

    public int? k_laesi { get; set; }

    [StringLength(254)]
    public string laesi_ausl { get; set; }

    public VerschluesselungTextKonvertierer laesi_text { get; set; }

    public int? laesialter { get; set; }

    public int? laesion { get; set; }

    public int? levin_li { get; set; }

    public int? levin_re { get; set; }

    public int? mfk1_li { get; set; }

    public int? mfk1_re { get; set; }

    public int? mfk5_li { get; set; }

    public int? mfk5_re { get; set; }

    public int? mrsa { get; set; }

    public VerschluesselungTextKonvertierer neur_sonst { get; set; }

    public VerschluesselungTextKonvertierer op_text { get; set; }

    public int? p_li { get; set; }

    public int? p_re { get; set; }

    /// <summary>
    /// pat_nr is the second key part (Order 1) and is also the value that primaerschluessel
    /// returns.
    /// </summary>
    [Key]
    [Column(Order = 1)]
    public int pat_nr { get; set; }

    public int? pavk { get; set; }

    [StringLength(254)]
    public string pfad_li { get; set; }

    [StringLength(254)]
    public string pfad_re { get; set; }

    public int? pnp { get; set; }

    public int? popli_li { get; set; }

    public int? popli_re { get; set; }

    public int? psr_li { get; set; }

    public int? psr_re { get; set; }

    public int? pta_li { get; set; }

    public int? pta_re { get; set; }

    [StringLength(254)]
    public string pts_li { get; set; }

    [StringLength(254)]
    public string pts_re { get; set; }

    public VerschluesselungTextKonvertierer puls_sonst { get; set; }

    public int? rezi_zeit { get; set; }

    public int? rezidiv { get; set; }

    public int? ruhe_li { get; set; }

    public int? ruhe_re { get; set; }

    public int? s_li { get; set; }

    public int? s_re { get; set; }

    public int? sanders_li { get; set; }

    public int? sanders_re { get; set; }

    [StringLength(254)]
    public string sbrach_li { get; set; }

    [StringLength(254)]
    public string sbrach_re { get; set; }

    public int? schuh_neu { get; set; }

    public int? schuhe { get; set; }

    [StringLength(254)]
    public string sdorsa_li { get; set; }

    [StringLength(254)]
    public string sdorsa_re { get; set; }

    [StringLength(254)]
    public string sfibu_li { get; set; }

    [StringLength(254)]
    public string sfibu_re { get; set; }

    /// <summary>
    /// signatur allows at most 5 characters, the same bound as in the other patient-data tables
    /// shown.
    /// </summary>
    [StringLength(5)]
    public string signatur { get; set; }

    [StringLength(254)]
    public string spopli_li { get; set; }

    [StringLength(254)]
    public string spopli_re { get; set; }

    [StringLength(254)]
    public string stibi_li { get; set; }

    [StringLength(254)]
    public string stibi_re { get; set; }

    public int? tibi_li { get; set; }

    public int? tibi_re { get; set; }

    [VerschluesselungZeichenkettenlaenge(512)]
    public VerschluesselungTextKonvertierer ueberwarzt { get; set; }

    public int? vbrach_li { get; set; }

    public int? vbrach_re { get; set; }

    public int? vdorsa_li { get; set; }

    public int? vdorsa_re { get; set; }

    [StringLength(254)]
    public string vers_text { get; set; }

    public int? versorgung { get; set; }

    public int? vfibu_li { get; set; }

    public int? vfibu_re { get; set; }

    /// <summary>
    /// The vib_ columns are one-character strings: StringLength(1) accepts one character, an empty
    /// string or null.
    /// </summary>
    [StringLength(1)]
    public string vib_d1_li { get; set; }

    [StringLength(1)]
    public string vib_d1_re { get; set; }

    [StringLength(1)]
    public string vib_ma_li { get; set; }

    [StringLength(1)]
    public string vib_ma_re { get; set; }

    [StringLength(1)]
    public string vib_tib_li { get; set; }

    [StringLength(1)]
    public string vib_tib_re { get; set; }

    public int? vpopli_li { get; set; }

    public int? vpopli_re { get; set; }

    public int? vtibi_li { get; set; }

    public int? vtibi_re { get; set; }

    public int? wagner_li { get; set; }

    public int? wagner_re { get; set; }

    public int? wh_stad_li { get; set; }

    public int? wh_stad_re { get; set; }

    public int? zehen_li { get; set; }

    public int? zehen_re { get; set; }

    /// <summary>
    /// Declared virtual so that a data layer which generates proxies can override it for lazy
    /// loading; until it is loaded, the reference can be null.
    /// </summary>
    public virtual verlauf verlauf { get; set; }

    /// <summary>
    /// fotos and fotos1 are two distinct navigations to the same type, so one row can reference two
    /// different fotos records.
    /// </summary>
    public virtual fotos fotos { get; set; }

    public virtual fotos fotos1 { get; set; }
}
