/*
 * Maps one row of the dpv_patientendaten.verlauf table to an entity built on
 * DatenbankPatientendatenBasis. Each row is keyed by the pair auf_dat and pat_nr. Scalar columns
 * are nullable numbers, nullable booleans and length-limited strings, except a few text columns
 * typed as VerschluesselungTextKonvertierer instead of string. The constructor fills the four
 * collection navigations with empty sets, and the remaining virtual properties each link the row
 * to one related record in further patient-data tables. primaerschluessel hands pat_nr alone to
 * the base class.
 */
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{

    [Table("dpv_patientendaten.verlauf")]
    public class verlauf : DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Returns only pat_nr, not the full key, so rows of one patient with different auf_dat
        /// values give the same number: visits on two dates for patient 42 both report 42.
        /// </summary>
        public override int primaerschluessel => pat_nr;

        /// <summary>
        /// Starts the four collection navigations as empty HashSets so children can be added to
        /// diagnosen, fotos, freiins or stat3 on a new entity without a null check; the
        /// single-valued navigations stay null until assigned or loaded.
        /// </summary>
        public verlauf()
        {

            diagnosen = new HashSet<diagnosen>();
            fotos = new HashSet<fotos>();
            freiins = new HashSet<freiins>();
            stat3 = new HashSet<stat3>();
        }

        /// <summary>
        /// Text columns carry StringLength limits that data-annotation validation checks; aceton
        /// allows at most 5 characters.
        /// </summary>
        [StringLength(5)]
        public string aceton { get; set; }

        /// <summary>
        /// First of fifteen ak_ columns, all strings of at most 11 characters; verw_verlauf has ak_
        /// columns limited to 5, so a value copied across must fit that shorter length.
        /// </summary>
        [StringLength(11)]
        public string ak_beleg { get; set; }

        [StringLength(11)]
        public string ak_frei { get; set; }

        [StringLength(11)]
        public string ak_gad { get; set; }

        [StringLength(11)]
        public string ak_glia_a { get; set; }

        [StringLength(11)]
        public string ak_glia_g { get; set; }

        [StringLength(11)]
        public string ak_ia2 { get; set; }

        [StringLength(11)]
        public string ak_ica { get; set; }

        [StringLength(11)]
        public string ak_insulin { get; set; }

        [StringLength(11)]
        public string ak_kuhmilc { get; set; }

        [StringLength(11)]
        public string ak_nnr { get; set; }

        [StringLength(11)]
        public string ak_sd_mak { get; set; }

        [StringLength(11)]
        public string ak_sd_tak { get; set; }

        [StringLength(11)]
        public string ak_sd_tra { get; set; }

        [StringLength(11)]
        public string ak_ttga { get; set; }

        [StringLength(11)]
        public string ak_znt8 { get; set; }

        /// <summary>
        /// Typed as VerschluesselungTextKonvertierer rather than string and, unlike auftr_nr, given
        /// no length attribute; ind_anam, kommentar, wbf_a1 and wbf_a2 follow the same pattern.
        /// </summary>
        public VerschluesselungTextKonvertierer akut_krank { get; set; }

        [StringLength(3)]
        public string alkohol { get; set; }

        /// <summary>
        /// alte_ and altk_ each come as four 3-character columns with the suffixes abend, mitt,
        /// morg and spat; the same suffix set recurs in type_ and typk_, and as ab, mi, mo and sp
        /// in emth_l_ and emth_s_.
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

        [StringLength(3)]
        public string and_dauer { get; set; }

        [StringLength(2)]
        public string anz_injb { get; set; }

        [StringLength(2)]
        public string anz_inje { get; set; }

        /// <summary>
        /// art, art_bis and art_emp hold a single character each.
        /// </summary>
        [StringLength(1)]
        public string art { get; set; }

        [StringLength(1)]
        public string art_bis { get; set; }

        [StringLength(1)]
        public string art_emp { get; set; }

        /// <summary>
        /// First part of the composite key, with Order 0 ahead of pat_nr at Order 1. The date
        /// column type keeps only the calendar day, so one patient can have at most one row per
        /// day: entries at 09:00 and 16:00 on the same date map to the same key.
        /// </summary>
        [Key]
        [Column(Order = 0, TypeName = "date")]
        public DateTime auf_dat { get; set; }

        public double? auf_gewich { get; set; }

        public int? auf_grund { get; set; }

        /// <summary>
        /// For this converter-typed property the length of 315 comes from
        /// VerschluesselungZeichenkettenlaenge, because StringLength is used only on the string
        /// columns.
        /// </summary>
        [VerschluesselungZeichenkettenlaenge(315)]
        public VerschluesselungTextKonvertierer auftr_nr { get; set; }

        /// <summary>
        /// Numeric columns are nullable, so an unrecorded value stays null instead of reading as 0;
        /// code that sums or compares them must decide how to treat null.
        /// </summary>
        public int? b { get; set; }

        /// <summary>
        /// b_be07 to b_be20 form seven parallel double columns, mirrored by e_be07 to e_be20
        /// further down; each set is followed by a ges_be double and a ges_kal integer.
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

        [StringLength(7)]
        public string bewussts { get; set; }

        [StringLength(1)]
        public string bikarb { get; set; }

        public double? bikarb_blu { get; set; }

        [StringLength(1)]
        public string bish_pen { get; set; }

        public double? bz { get; set; }

        public double? bz_nuecht { get; set; }

        public double? c_pep { get; set; }

        /// <summary>
        /// cgms holds a nullable integer; the navigation to the cgms table is named cgms1 because a
        /// class cannot have two members with the same name.
        /// </summary>
        public int? cgms { get; set; }

        public double? chol { get; set; }

        public double? chol_hdl { get; set; }

        public double? chol_ldl { get; set; }

        public double? dosausl { get; set; }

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
        /// e_praep and praep are the longest plain string columns here, at 254 characters each.
        /// </summary>
        [StringLength(254)]
        public string e_praep { get; set; }

        public double? ecc { get; set; }

        [StringLength(10)]
        public string einh_be { get; set; }

        public int? emth_fakto { get; set; }

        public double? emth_l_ab { get; set; }

        public double? emth_l_mi { get; set; }

        public double? emth_l_mo { get; set; }

        public double? emth_l_sp { get; set; }

        /// <summary>
        /// emth_pen, like bish_pen, fuse_unt and the med_ columns, is a one-character string rather
        /// than a bool, so checks compare text values.
        /// </summary>
        [StringLength(1)]
        public string emth_pen { get; set; }

        public double? emth_s_ab { get; set; }

        public double? emth_s_mi { get; set; }

        public double? emth_s_mo { get; set; }

        public double? emth_s_sp { get; set; }

        [StringLength(1)]
        public string erbr { get; set; }

        /// <summary>
        /// fehltage and kranktage are 3-character strings, not numbers, so ordering them compares
        /// text: "10" sorts before "9" unless the values are parsed first.
        /// </summary>
        [StringLength(3)]
        public string fehltage { get; set; }

        public double? fructo { get; set; }

        [StringLength(1)]
        public string fuse_unt { get; set; }

        public double? gew { get; set; }

        public double? ggt { get; set; }

        public double? gkhausl { get; set; }

        public double? got { get; set; }

        public double? gpt { get; set; }

        public double? gros { get; set; }

        public int? grund_ext { get; set; }

        public double? hba1c { get; set; }

        public double? hbasds { get; set; }

        public int? hbgroup { get; set; }

        public double? hip { get; set; }

        [StringLength(1)]
        public string hp_sens { get; set; }

        public double? hydrbut { get; set; }

        [StringLength(4)]
        public string hyp_a { get; set; }

        [StringLength(2)]
        public string hyp_koma { get; set; }

        [StringLength(2)]
        public string hyp_s { get; set; }

        public VerschluesselungTextKonvertierer ind_anam { get; set; }

        public double? ins_abw { get; set; }

        public double? ins_nuec { get; set; }

        /// <summary>
        /// k_a_kfa is an integer, followed by the doubles k_a_l2 to k_a_l5 and k_a_s2 to k_a_s5 as
        /// two parallel sets of four.
        /// </summary>
        public int? k_a_kfa { get; set; }

        public double? k_a_l2 { get; set; }

        public double? k_a_l3 { get; set; }

        public double? k_a_l4 { get; set; }

        public double? k_a_l5 { get; set; }

        public double? k_a_s2 { get; set; }

        public double? k_a_s3 { get; set; }

        public double? k_a_s4 { get; set; }

        public double? k_a_s5 { get; set; }

        public double? kalium { get; set; }

        public double? kn_al { get; set; }

        public VerschluesselungTextKonvertierer kommentar { get; set; }

        [StringLength(2)]
        public string kontart { get; set; }

        [StringLength(3)]
        public string kranktage { get; set; }

        public double? krea { get; set; }

        public int? mad { get; set; }

        /// <summary>
        /// Nullable bool gives three states: true, false, or null when nothing was recorded; the
        /// same holds for noinsulin, noinsuline and the pen_, smrtpn_ and spr_ columns.
        /// </summary>
        public bool? manifest { get; set; }

        /// <summary>
        /// First of eighteen med_ columns, each a one-character string rather than a bool, so a
        /// check must compare text instead of testing true or false.
        /// </summary>
        [StringLength(1)]
        public string med_adipos { get; set; }

        [StringLength(1)]
        public string med_alpha { get; set; }

        [StringLength(1)]
        public string med_biguan { get; set; }

        [StringLength(1)]
        public string med_eiweis { get; set; }

        [StringLength(1)]
        public string med_frei { get; set; }

        [StringLength(1)]
        public string med_glin { get; set; }

        [StringLength(1)]
        public string med_hkrank { get; set; }

        [StringLength(1)]
        public string med_hyper { get; set; }

        [StringLength(1)]
        public string med_inkret { get; set; }

        [StringLength(1)]
        public string med_insuff { get; set; }

        [StringLength(1)]
        public string med_nephro { get; set; }

        [StringLength(1)]
        public string med_neuro { get; set; }

        [StringLength(1)]
        public string med_pille { get; set; }

        [StringLength(1)]
        public string med_sd { get; set; }

        [StringLength(1)]
        public string med_sensi { get; set; }

        [StringLength(1)]
        public string med_sglt2 { get; set; }

        [StringLength(1)]
        public string med_stoffw { get; set; }

        [StringLength(1)]
        public string med_sulfon { get; set; }

        public double? natrium { get; set; }

        public bool? noinsulin { get; set; }

        public bool? noinsuline { get; set; }

        [StringLength(1)]
        public string nuchtern { get; set; }

        [StringLength(1)]
        public string nur_diaet { get; set; }

        /// <summary>
        /// Second part of the composite key and the value that primaerschluessel returns.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        public bool? pen_b { get; set; }

        public bool? pen_e { get; set; }

        public double? ph { get; set; }

        [StringLength(254)]
        public string praep { get; set; }

        /// <summary>
        /// pumpe is a one-character string column, so the navigation to the pumpe table is named
        /// pumpe1, since this name is already taken.
        /// </summary>
        [StringLength(1)]
        public string pumpe { get; set; }

        [StringLength(2)]
        public string rauchen { get; set; }

        /// <summary>
        /// rrdia and rrsys are nullable integers, so fractional values cannot be stored in them.
        /// </summary>
        public int? rrdia { get; set; }

        public int? rrsys { get; set; }

        public double? sd_ft3 { get; set; }

        public double? sd_fte { get; set; }

        public double? sd_t3 { get; set; }

        public double? sd_t4 { get; set; }

        public double? sd_tsh { get; set; }

        [StringLength(3)]
        public string selbst_bz { get; set; }

        [StringLength(2)]
        public string selbst_uz { get; set; }

        /// <summary>
        /// signatur is limited to 5 characters here, as it also is in version, verw_stamm and
        /// verw_verlauf.
        /// </summary>
        [StringLength(5)]
        public string signatur { get; set; }

        public bool? smrtpn_b { get; set; }

        public bool? smrtpn_e { get; set; }

        [StringLength(2)]
        public string sport_oa { get; set; }

        [StringLength(2)]
        public string sport_sc { get; set; }

        [StringLength(2)]
        public string sport_woch { get; set; }

        public bool? spr_atr { get; set; }

        public bool? spr_entz { get; set; }

        public bool? spr_haem { get; set; }

        public bool? spr_hyp { get; set; }

        public bool? spr_nnor { get; set; }

        public bool? spr_norm { get; set; }

        /// <summary>
        /// sym_dau is a nullable integer, while sympdau is a separate 5-character string; the two
        /// columns are independent of each other.
        /// </summary>
        public int? sym_dau { get; set; }

        [StringLength(5)]
        public string sympdau { get; set; }

        [StringLength(1)]
        public string t_inf { get; set; }

        [StringLength(1)]
        public string tagebuch { get; set; }

        public int? tanner { get; set; }

        [StringLength(1)]
        public string teilstat { get; set; }


        public int? test_l { get; set; }

        public int? test_r { get; set; }

        public double? tg { get; set; }

        [StringLength(1)]
        public string thc { get; set; }

        public double? thrombo { get; set; }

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

        /// <summary>
        /// uhrzeit allows only 2 characters, while uz allows 11.
        /// </summary>
        [StringLength(2)]
        public string uhrzeit { get; set; }

        [StringLength(11)]
        public string uz { get; set; }

        [StringLength(1)]
        public string vaping { get; set; }

        public double? waist { get; set; }

        public VerschluesselungTextKonvertierer wbf_a1 { get; set; }

        public VerschluesselungTextKonvertierer wbf_a2 { get; set; }

        [StringLength(3)]
        public string wgdiabetes { get; set; }

        public double? whr { get; set; }

        /// <summary>
        /// wi_a_b and wi_a_e are 3-character strings, whereas the wi_d_ and wi_dt_ columns that
        /// follow are doubles.
        /// </summary>
        [StringLength(3)]
        public string wi_a_b { get; set; }

        [StringLength(3)]
        public string wi_a_e { get; set; }

        public double? wi_d_b { get; set; }

        public double? wi_d_e { get; set; }

        public double? wi_dt_b { get; set; }

        public double? wi_dt_e { get; set; }

        /// <summary>
        /// Navigation properties start here; they are virtual so that the data framework can
        /// override them with loading proxies.
        /// </summary>
        public virtual aktschw aktschw { get; set; }

        public virtual augenbef augenbef { get; set; }

        public virtual bariatr bariatr { get; set; }

        public virtual cgms cgms1 { get; set; }

        public virtual coping coping { get; set; }

        public virtual ct ct { get; set; }

        /// <summary>
        /// Collection navigation that the constructor sets to an empty HashSet, so it is non-null
        /// on a newly created entity.
        /// </summary>
        public virtual ICollection<diagnosen> diagnosen { get; set; }

        public virtual ICollection<fotos> fotos { get; set; }

        public virtual ICollection<freiins> freiins { get; set; }

        public virtual fussdoku fussdoku { get; set; }

        public virtual gehirn gehirn { get; set; }

        public virtual herz herz { get; set; }

        public virtual hyperthy hyperthy { get; set; }

        public virtual ict ict { get; set; }

        public virtual impfung impfung { get; set; }

        public virtual inklusion inklusion { get; set; }

        public virtual kickcovid kickcovid { get; set; }

        public virtual laborz1 laborz1 { get; set; }

        public virtual leber leber { get; set; }

        public virtual medikat medikat { get; set; }

        public virtual minimalins minimalins { get; set; }

        public virtual mischins mischins { get; set; }

        public virtual mitbetr mitbetr1 { get; set; }

        public virtual mukovis mukovis { get; set; }

        public virtual neuropat neuropat { get; set; }

        public virtual patgeraet patgeraet { get; set; }

        public virtual patmemo patmemo { get; set; }

        public virtual patrr patrr { get; set; }

        public virtual psychsoz psychsoz { get; set; }

        public virtual pumpe pumpe1 { get; set; }

        /// <summary>
        /// stat3 is the fourth collection navigation; it sits among the single-valued ones but is
        /// initialized together with the other three in the constructor.
        /// </summary>
        public virtual ICollection<stat3> stat3 { get; set; }

        public virtual teste teste { get; set; }

        public virtual therapps therapps { get; set; }

        public virtual ualbumin ualbumin { get; set; }

        public virtual uberweis uberweis { get; set; }

        public virtual vaskul vaskul { get; set; }

        public virtual schulung schulung { get; set; }

        public virtual reha reha { get; set; }

        public virtual diabetik diabetik { get; set; }

        public virtual rrlang rrlang { get; set; }

        public virtual sono_sd sono_sd { get; set; }
    }
}
