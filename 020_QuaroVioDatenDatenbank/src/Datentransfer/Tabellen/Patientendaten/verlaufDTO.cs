/*
 * Carries one record of values between the database layer and its callers as a WCF data contract.
 * Every public property is marked [DataMember], so DataContractSerializer writes each one under
 * its own property name and fills it back when reading. The class holds data only, with no logic,
 * validation or links between fields, and adds these members to whatever DTOTabelleBasis declares.
 * Nullable numeric, boolean and date types let an empty value round-trip as null, while pat_nr and
 * auf_dat are non-nullable and always carry a value. Coded and free-form entries are kept as
 * strings exactly as given.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using QuaroVio.Allgemein;


namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    /// <summary>
    /// [DataContract] makes serialization opt-in, so only members marked [DataMember] are
    /// transferred. No Name or Namespace is given, so the contract name is the class name and the
    /// XML namespace is derived from the CLR namespace. Renaming either of them breaks exchange
    /// with any peer still using the old contract.
    /// </summary>
    [DataContract]
    public class verlaufDTO : DTOTabelleBasis
    {

        /// <summary>
        /// No member sets Order, so DataContractSerializer writes base-class members first and then
        /// these in ordinal name order. Moving a declaration within the class changes nothing on
        /// the wire, but renaming a property changes its element name.
        /// </summary>
        [DataMember]
        public string aceton { get; set; }

        /// <summary>
        /// The fifteen ak_ members are plain strings. The class keeps whatever text is stored and
        /// does not restrict them to a fixed set of codes.
        /// </summary>
        [DataMember]
        public string ak_beleg { get; set; }

        [DataMember]
        public string ak_frei { get; set; }

        [DataMember]
        public string ak_gad { get; set; }

        [DataMember]
        public string ak_glia_a { get; set; }

        [DataMember]
        public string ak_glia_g { get; set; }

        [DataMember]
        public string ak_ia2 { get; set; }

        [DataMember]
        public string ak_ica { get; set; }

        [DataMember]
        public string ak_insulin { get; set; }

        [DataMember]
        public string ak_kuhmilc { get; set; }

        [DataMember]
        public string ak_nnr { get; set; }

        [DataMember]
        public string ak_sd_mak { get; set; }

        [DataMember]
        public string ak_sd_tak { get; set; }

        [DataMember]
        public string ak_sd_tra { get; set; }

        [DataMember]
        public string ak_ttga { get; set; }

        [DataMember]
        public string ak_znt8 { get; set; }

        [DataMember]
        public string akut_krank { get; set; }

        [DataMember]
        public string alkohol { get; set; }

        /// <summary>
        /// alte_ and altk_ each come in four variants with the suffixes _abend, _mitt, _morg and
        /// _spat, the same set that type_ and typk_ use further down. The class does not tie these
        /// sets together, so any pairing by suffix is up to the code that fills them.
        /// </summary>
        [DataMember]
        public string alte_abend { get; set; }

        [DataMember]
        public string alte_mitt { get; set; }

        [DataMember]
        public string alte_morg { get; set; }

        [DataMember]
        public string alte_spat { get; set; }

        [DataMember]
        public string altk_abend { get; set; }

        [DataMember]
        public string altk_mitt { get; set; }

        [DataMember]
        public string altk_morg { get; set; }

        [DataMember]
        public string altk_spat { get; set; }

        [DataMember]
        public string and_dauer { get; set; }

        /// <summary>
        /// anz_injb and anz_inje are strings with _b/_e endings, like several later pairs. Each
        /// half is an independent member.
        /// </summary>
        [DataMember]
        public string anz_injb { get; set; }

        [DataMember]
        public string anz_inje { get; set; }

        [DataMember]
        public string art { get; set; }

        [DataMember]
        public string art_bis { get; set; }

        [DataMember]
        public string art_emp { get; set; }

        /// <summary>
        /// Non-nullable DateTime: an instance that never sets it holds DateTime.MinValue. That
        /// value is serialized like any other date rather than as null, so a null check cannot tell
        /// an unset date from a real one.
        /// </summary>
        [DataMember]
        public DateTime auf_dat { get; set; }

        /// <summary>
        /// Nullable double, so a missing value is carried as null instead of 0.
        /// </summary>
        [DataMember]
        public double? auf_gewich { get; set; }

        [DataMember]
        public int? auf_grund { get; set; }

        [DataMember]
        public string auftr_nr { get; set; }

        [DataMember]
        public int? b { get; set; }

        /// <summary>
        /// b_be07 to b_be20 and e_be07 to e_be20 share the same seven numeric suffixes. b_ges_be
        /// and e_ges_be are stored on their own and are not computed from those parts. If they are
        /// meant to agree, whoever changes a part must update the total as well.
        /// </summary>
        [DataMember]
        public double? b_be07 { get; set; }

        [DataMember]
        public double? b_be09 { get; set; }

        [DataMember]
        public double? b_be10 { get; set; }

        [DataMember]
        public double? b_be12 { get; set; }

        [DataMember]
        public double? b_be15 { get; set; }

        [DataMember]
        public double? b_be18 { get; set; }

        [DataMember]
        public double? b_be20 { get; set; }

        [DataMember]
        public double? b_ges_be { get; set; }

        /// <summary>
        /// This total is an int?, unlike the double? b_ges_be beside it, so it cannot hold a
        /// fractional value.
        /// </summary>
        [DataMember]
        public int? b_ges_kal { get; set; }

        [DataMember]
        public string bewussts { get; set; }

        [DataMember]
        public string bikarb { get; set; }

        /// <summary>
        /// Stored as double?, while bikarb above is a string. The two are independent members, and
        /// nothing here converts between them.
        /// </summary>
        [DataMember]
        public double? bikarb_blu { get; set; }

        [DataMember]
        public string bish_pen { get; set; }

        [DataMember]
        public double? bz { get; set; }

        [DataMember]
        public double? bz_nuecht { get; set; }

        [DataMember]
        public double? c_pep { get; set; }

        [DataMember]
        public int? cgms { get; set; }

        [DataMember]
        public double? chol { get; set; }

        [DataMember]
        public double? chol_hdl { get; set; }

        [DataMember]
        public double? chol_ldl { get; set; }

        [DataMember]
        public double? dosausl { get; set; }

        /// <summary>
        /// Mirrors the b_be series suffix for suffix. The same note about stored totals applies to
        /// e_ges_be and e_ges_kal.
        /// </summary>
        [DataMember]
        public double? e_be07 { get; set; }

        [DataMember]
        public double? e_be09 { get; set; }

        [DataMember]
        public double? e_be10 { get; set; }

        [DataMember]
        public double? e_be12 { get; set; }

        [DataMember]
        public double? e_be15 { get; set; }

        [DataMember]
        public double? e_be18 { get; set; }

        [DataMember]
        public double? e_be20 { get; set; }

        [DataMember]
        public double? e_ges_be { get; set; }

        [DataMember]
        public int? e_ges_kal { get; set; }

        [DataMember]
        public string e_praep { get; set; }

        [DataMember]
        public double? ecc { get; set; }

        [DataMember]
        public string einh_be { get; set; }

        /// <summary>
        /// emth_fakto is an int?, whereas the emth_l_ and emth_s_ values that follow are double?.
        /// </summary>
        [DataMember]
        public int? emth_fakto { get; set; }

        /// <summary>
        /// emth_l_ and emth_s_ each have four double? variants with the suffixes _ab, _mi, _mo and
        /// _sp. These spellings differ from the _abend/_mitt/_morg/_spat set on alte_ and type_, so
        /// matching the two sets by suffix text does not work.
        /// </summary>
        [DataMember]
        public double? emth_l_ab { get; set; }

        [DataMember]
        public double? emth_l_mi { get; set; }

        [DataMember]
        public double? emth_l_mo { get; set; }

        [DataMember]
        public double? emth_l_sp { get; set; }

        [DataMember]
        public string emth_pen { get; set; }

        [DataMember]
        public double? emth_s_ab { get; set; }

        [DataMember]
        public double? emth_s_mi { get; set; }

        [DataMember]
        public double? emth_s_mo { get; set; }

        [DataMember]
        public double? emth_s_sp { get; set; }

        [DataMember]
        public string erbr { get; set; }

        /// <summary>
        /// Held as a string, as is kranktage. The class does not parse either of them, so numeric
        /// comparison or sorting needs a conversion first.
        /// </summary>
        [DataMember]
        public string fehltage { get; set; }

        [DataMember]
        public double? fructo { get; set; }

        [DataMember]
        public string fuse_unt { get; set; }

        [DataMember]
        public double? gew { get; set; }

        [DataMember]
        public double? ggt { get; set; }

        [DataMember]
        public double? gkhausl { get; set; }

        [DataMember]
        public double? got { get; set; }

        [DataMember]
        public double? gpt { get; set; }

        [DataMember]
        public double? gros { get; set; }

        [DataMember]
        public int? grund_ext { get; set; }

        [DataMember]
        public double? hba1c { get; set; }

        [DataMember]
        public double? hbasds { get; set; }

        [DataMember]
        public int? hbgroup { get; set; }

        [DataMember]
        public double? hip { get; set; }

        [DataMember]
        public string hp_sens { get; set; }

        [DataMember]
        public double? hydrbut { get; set; }

        [DataMember]
        public string hyp_a { get; set; }

        [DataMember]
        public string hyp_koma { get; set; }

        [DataMember]
        public string hyp_s { get; set; }

        [DataMember]
        public string ind_anam { get; set; }

        [DataMember]
        public double? ins_abw { get; set; }

        [DataMember]
        public double? ins_nuec { get; set; }

        /// <summary>
        /// k_a_kfa is an int?, while k_a_l2–k_a_l5 and k_a_s2–k_a_s5 are double? series numbered 2
        /// to 5. Neither series has a member numbered 1.
        /// </summary>
        [DataMember]
        public int? k_a_kfa { get; set; }

        [DataMember]
        public double? k_a_l2 { get; set; }

        [DataMember]
        public double? k_a_l3 { get; set; }

        [DataMember]
        public double? k_a_l4 { get; set; }

        [DataMember]
        public double? k_a_l5 { get; set; }

        [DataMember]
        public double? k_a_s2 { get; set; }

        [DataMember]
        public double? k_a_s3 { get; set; }

        [DataMember]
        public double? k_a_s4 { get; set; }

        [DataMember]
        public double? k_a_s5 { get; set; }

        [DataMember]
        public double? kalium { get; set; }

        [DataMember]
        public double? kn_al { get; set; }

        /// <summary>
        /// Free text. This class applies no length limit or format.
        /// </summary>
        [DataMember]
        public string kommentar { get; set; }

        [DataMember]
        public string kontart { get; set; }

        [DataMember]
        public string kranktage { get; set; }

        [DataMember]
        public double? krea { get; set; }

        [DataMember]
        public int? mad { get; set; }

        /// <summary>
        /// bool? has three states. null stays distinct from false, so a missing entry does not read
        /// as false unless a caller maps it that way.
        /// </summary>
        [DataMember]
        public bool? manifest { get; set; }

        /// <summary>
        /// The eighteen med_ members are independent strings. The class neither requires any of
        /// them nor makes them mutually exclusive.
        /// </summary>
        [DataMember]
        public string med_adipos { get; set; }

        [DataMember]
        public string med_alpha { get; set; }

        [DataMember]
        public string med_biguan { get; set; }

        [DataMember]
        public string med_eiweis { get; set; }

        [DataMember]
        public string med_frei { get; set; }

        [DataMember]
        public string med_glin { get; set; }

        [DataMember]
        public string med_hkrank { get; set; }

        [DataMember]
        public string med_hyper { get; set; }

        [DataMember]
        public string med_inkret { get; set; }

        [DataMember]
        public string med_insuff { get; set; }

        [DataMember]
        public string med_nephro { get; set; }

        [DataMember]
        public string med_neuro { get; set; }

        [DataMember]
        public string med_pille { get; set; }

        [DataMember]
        public string med_sd { get; set; }

        [DataMember]
        public string med_sensi { get; set; }

        [DataMember]
        public string med_sglt2 { get; set; }

        [DataMember]
        public string med_stoffw { get; set; }

        [DataMember]
        public string med_sulfon { get; set; }

        [DataMember]
        public double? natrium { get; set; }

        /// <summary>
        /// noinsulin and noinsuline are two separate bool? members with separate element names.
        /// Setting one leaves the other unchanged.
        /// </summary>
        [DataMember]
        public bool? noinsulin { get; set; }

        [DataMember]
        public bool? noinsuline { get; set; }

        [DataMember]
        public string nuchtern { get; set; }

        [DataMember]
        public string nur_diaet { get; set; }

        /// <summary>
        /// Non-nullable int: an unset instance carries 0 rather than null, and 0 is serialized as a
        /// real value.
        /// </summary>
        [DataMember]
        public int pat_nr { get; set; }

        /// <summary>
        /// pen_b/pen_e, and smrtpn_b/smrtpn_e further down, are separate bool? properties. Nothing
        /// links the two halves of a pair.
        /// </summary>
        [DataMember]
        public bool? pen_b { get; set; }

        [DataMember]
        public bool? pen_e { get; set; }

        [DataMember]
        public double? ph { get; set; }

        [DataMember]
        public string praep { get; set; }

        [DataMember]
        public string pumpe { get; set; }

        [DataMember]
        public string rauchen { get; set; }

        /// <summary>
        /// rrdia and rrsys are independent int? members, and no relation between them is checked.
        /// </summary>
        [DataMember]
        public int? rrdia { get; set; }

        [DataMember]
        public int? rrsys { get; set; }

        /// <summary>
        /// All five sd_ members are double? and independent of one another.
        /// </summary>
        [DataMember]
        public double? sd_ft3 { get; set; }

        [DataMember]
        public double? sd_fte { get; set; }

        [DataMember]
        public double? sd_t3 { get; set; }

        [DataMember]
        public double? sd_t4 { get; set; }

        [DataMember]
        public double? sd_tsh { get; set; }

        [DataMember]
        public string selbst_bz { get; set; }

        [DataMember]
        public string selbst_uz { get; set; }

        /// <summary>
        /// signatur is a string declared separately in this class and in versionDTO, verw_stammDTO
        /// and verw_verlaufDTO. Changing it in one class does not affect the others.
        /// </summary>
        [DataMember]
        public string signatur { get; set; }

        [DataMember]
        public bool? smrtpn_b { get; set; }

        [DataMember]
        public bool? smrtpn_e { get; set; }

        [DataMember]
        public string sport_oa { get; set; }

        [DataMember]
        public string sport_sc { get; set; }

        [DataMember]
        public string sport_woch { get; set; }

        /// <summary>
        /// The six spr_ flags are independent bool? values. The class allows any combination,
        /// including several set to true at once or all null.
        /// </summary>
        [DataMember]
        public bool? spr_atr { get; set; }

        [DataMember]
        public bool? spr_entz { get; set; }

        [DataMember]
        public bool? spr_haem { get; set; }

        [DataMember]
        public bool? spr_hyp { get; set; }

        [DataMember]
        public bool? spr_nnor { get; set; }

        [DataMember]
        public bool? spr_norm { get; set; }

        /// <summary>
        /// sym_dau (int?) and sympdau (string) have names that differ by one character, yet they
        /// are distinct members of different types. The serializer keeps them apart by their exact
        /// names.
        /// </summary>
        [DataMember]
        public int? sym_dau { get; set; }

        [DataMember]
        public string sympdau { get; set; }

        [DataMember]
        public string t_inf { get; set; }

        [DataMember]
        public string tagebuch { get; set; }

        [DataMember]
        public int? tanner { get; set; }

        [DataMember]
        public string teilstat { get; set; }

        [DataMember]
        public int? test_l { get; set; }

        [DataMember]
        public int? test_r { get; set; }

        [DataMember]
        public double? tg { get; set; }

        [DataMember]
        public string thc { get; set; }

        [DataMember]
        public double? thrombo { get; set; }

        /// <summary>
        /// type_ and typk_ repeat the four suffixes used by alte_ and altk_, and all eight of these
        /// members are strings.
        /// </summary>
        [DataMember]
        public string type_abend { get; set; }

        [DataMember]
        public string type_mitt { get; set; }

        [DataMember]
        public string type_morg { get; set; }

        [DataMember]
        public string type_spat { get; set; }

        [DataMember]
        public string typk_abend { get; set; }

        [DataMember]
        public string typk_mitt { get; set; }

        [DataMember]
        public string typk_morg { get; set; }

        [DataMember]
        public string typk_spat { get; set; }

        /// <summary>
        /// Kept as a string rather than a DateTime or TimeSpan, so the class enforces no time
        /// format.
        /// </summary>
        [DataMember]
        public string uhrzeit { get; set; }

        [DataMember]
        public string uz { get; set; }

        [DataMember]
        public string vaping { get; set; }

        [DataMember]
        public double? waist { get; set; }

        [DataMember]
        public string wbf_a1 { get; set; }

        [DataMember]
        public string wbf_a2 { get; set; }

        [DataMember]
        public string wgdiabetes { get; set; }

        [DataMember]
        public double? whr { get; set; }

        /// <summary>
        /// The wi_ members pair _b and _e endings. The wi_a_ pair are strings, while the wi_d_ and
        /// wi_dt_ pairs are double?, so values cannot move between the two kinds without
        /// conversion.
        /// </summary>
        [DataMember]
        public string wi_a_b { get; set; }

        [DataMember]
        public string wi_a_e { get; set; }

        [DataMember]
        public double? wi_d_b { get; set; }

        [DataMember]
        public double? wi_d_e { get; set; }

        [DataMember]
        public double? wi_dt_b { get; set; }

        [DataMember]
        public double? wi_dt_e { get; set; }


    }
}
