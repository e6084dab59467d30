/*
 * Plain data holder with no behaviour: every member is a public auto-property marked [DataMember]
 * on a [DataContract] class derived from DTOTabelleBasis. With no Name given, each property is
 * serialized under its exact C# name, so renaming or retyping one changes the serialized contract.
 * Only auf_dat and str_id are non-nullable value types and always hold a value. The bool? and int?
 * properties can be null, and most of the rest are strings. Many properties come in families that
 * share a stem and differ only by suffix. The properties are listed in ordinal name order,
 * matching how DataContractSerializer orders members that have no explicit Order.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    /// <summary>
    /// Die DTO-Klasse für die SQL-Tabelle 'struktur'.<br />
    ///
    /// </summary>
    [DataContract]
    public class strukturDTO
    : DTOTabelleBasis 
    {
        /// <summary>
        /// The abr_ flags are bool?, so each has three states: true, false, and null for no value.
        /// Code that reads them with GetValueOrDefault turns null into false.
        /// </summary>
        [DataMember]
        public bool? abr_dmp { get; set; }
        [DataMember]
        public bool? abr_ebm { get; set; }
        [DataMember]
        public bool? abr_kos { get; set; }
        [DataMember]
        public bool? abr_pol { get; set; }
        [DataMember]
        public bool? abr_pri { get; set; }
        [DataMember]
        public bool? abr_son { get; set; }
        /// <summary>
        /// abr_sona is the only string in the abr_ group, placed between the bool? flags purely by
        /// name order.
        /// </summary>
        [DataMember]
        public string abr_sona { get; set; }
        [DataMember]
        public string ag_betr { get; set; }
        [DataMember]
        public string alt_ag { get; set; }
        [DataMember]
        public string ambulant { get; set; }
        [DataMember]
        public string anerk_erw { get; set; }
        [DataMember]
        public string anerk_paed { get; set; }
        [DataMember]
        public string anerk_spp { get; set; }
        [DataMember]
        public string anerk_typ2 { get; set; }
        [DataMember]
        public string arzt_dia_a { get; set; }
        [DataMember]
        public string arzt_dia_s { get; set; }
        /// <summary>
        /// auf_dat is a non-nullable DateTime. If it is not set, or missing when deserializing, it
        /// holds DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime auf_dat { get; set; }
        [DataMember]
        public string ber_ddg_a { get; set; }
        [DataMember]
        public string ber_ddg_s { get; set; }
        /// <summary>
        /// The d_sch... family varies only in its trailing letters (for example d_schaeg, d_schaei,
        /// d_schaig). All members are strings, so no format or range is enforced here.
        /// </summary>
        [DataMember]
        public string d_schaeg { get; set; }
        [DataMember]
        public string d_schaei { get; set; }
        [DataMember]
        public string d_schaig { get; set; }
        [DataMember]
        public string d_schaii { get; set; }
        [DataMember]
        public string d_schajg { get; set; }
        [DataMember]
        public string d_schaji { get; set; }
        [DataMember]
        public string d_schakg { get; set; }
        [DataMember]
        public string d_schaki { get; set; }
        [DataMember]
        public string d_scheg { get; set; }
        [DataMember]
        public string d_schei { get; set; }
        [DataMember]
        public string d_schig { get; set; }
        [DataMember]
        public string d_schii { get; set; }
        [DataMember]
        public string d_schjg { get; set; }
        [DataMember]
        public string d_schji { get; set; }
        [DataMember]
        public string d_schkg { get; set; }
        [DataMember]
        public string d_schki { get; set; }
        [DataMember]
        public string d_schmae { get; set; }
        [DataMember]
        public string d_schmai { get; set; }
        [DataMember]
        public string d_schmaj { get; set; }
        [DataMember]
        public string d_schmak { get; set; }
        [DataMember]
        public string d_smanak { get; set; }
        [DataMember]
        public string d_smane { get; set; }
        [DataMember]
        public string d_smani { get; set; }
        [DataMember]
        public string d_smanj { get; set; }
        [DataMember]
        public string diab_ass_a { get; set; }
        [DataMember]
        public string diab_ass_s { get; set; }
        [DataMember]
        public string diet_ass_a { get; set; }
        [DataMember]
        public string diet_ass_s { get; set; }
        [DataMember]
        public string institut { get; set; }
        [DataMember]
        public string int_ddg_a { get; set; }
        [DataMember]
        public string int_ddg_s { get; set; }
        [DataMember]
        public string paed_ddg_a { get; set; }
        [DataMember]
        public string paed_ddg_s { get; set; }
        [DataMember]
        public string podo_a { get; set; }
        [DataMember]
        public string podo_s { get; set; }
        [DataMember]
        public string psy_ddg_a { get; set; }
        [DataMember]
        public string psy_ddg_s { get; set; }
        [DataMember]
        public string psych_a { get; set; }
        [DataMember]
        public string psych_s { get; set; }
        [DataMember]
        public string qz_akd { get; set; }
        [DataMember]
        public string qz_diab { get; set; }
        [DataMember]
        public string qz_fqsd { get; set; }
        [DataMember]
        public string qz_paed { get; set; }
        /// <summary>
        /// rechtgrdl is the only nullable int in this class. Null here is distinct from 0.
        /// </summary>
        [DataMember]
        public int? rechtgrdl { get; set; }
        [DataMember]
        public string s_ambstr { get; set; }
        /// <summary>
        /// In ordinal order '_' sorts before 'a', so schman_e to schman_k come before schmanae to
        /// schmanak. Adding a new member keeps that ordering only if its name is placed
        /// accordingly.
        /// </summary>
        [DataMember]
        public string schman_e { get; set; }
        [DataMember]
        public string schman_i { get; set; }
        [DataMember]
        public string schman_j { get; set; }
        [DataMember]
        public string schman_k { get; set; }
        [DataMember]
        public string schmanae { get; set; }
        [DataMember]
        public string schmanai { get; set; }
        [DataMember]
        public string schmanaj { get; set; }
        [DataMember]
        public string schmanak { get; set; }
        /// <summary>
        /// The schul_ properties come in pairs that differ only in an _a or _s suffix, the same
        /// pairing used by many other families here (diab_ass, podo, sozarb, vza...). A new family
        /// member normally needs both halves.
        /// </summary>
        [DataMember]
        public string schul_ea_a { get; set; }
        [DataMember]
        public string schul_ea_s { get; set; }
        [DataMember]
        public string schul_ei_a { get; set; }
        [DataMember]
        public string schul_ei_s { get; set; }
        [DataMember]
        public string schul_ej_a { get; set; }
        [DataMember]
        public string schul_ej_s { get; set; }
        [DataMember]
        public string schul_ek_a { get; set; }
        [DataMember]
        public string schul_ek_s { get; set; }
        [DataMember]
        public string schul_ga_a { get; set; }
        [DataMember]
        public string schul_ga_s { get; set; }
        [DataMember]
        public string schul_gi_a { get; set; }
        [DataMember]
        public string schul_gi_s { get; set; }
        [DataMember]
        public string schul_gj_a { get; set; }
        [DataMember]
        public string schul_gj_s { get; set; }
        [DataMember]
        public string schul_gk_a { get; set; }
        [DataMember]
        public string schul_gk_s { get; set; }
        /// <summary>
        /// signatur is a free string with no length or format limit at this level.
        /// </summary>
        [DataMember]
        public string signatur { get; set; }
        [DataMember]
        public string sozarb_a { get; set; }
        [DataMember]
        public string sozarb_s { get; set; }
        [DataMember]
        public string sozpaed_a { get; set; }
        [DataMember]
        public string sozpaed_s { get; set; }
        [DataMember]
        public string sp_kv { get; set; }
        /// <summary>
        /// str_id is a plain int and cannot be null. A record that never sets it, or arrives
        /// without it, carries 0.
        /// </summary>
        [DataMember]
        public int str_id { get; set; }
        [DataMember]
        public string teil_dmp1 { get; set; }
        [DataMember]
        public string teil_dmp2 { get; set; }
        [DataMember]
        public string tel24 { get; set; }
        /// <summary>
        /// The vza properties form pairs with _a and _s suffixes across thirteen stems (arz to
        /// spa). Every one is a string.
        /// </summary>
        [DataMember]
        public string vzaarz_a { get; set; }
        [DataMember]
        public string vzaarz_s { get; set; }
        [DataMember]
        public string vzaber_a { get; set; }
        [DataMember]
        public string vzaber_s { get; set; }
        [DataMember]
        public string vzadia_a { get; set; }
        [DataMember]
        public string vzadia_s { get; set; }
        [DataMember]
        public string vzadie_a { get; set; }
        [DataMember]
        public string vzadie_s { get; set; }
        [DataMember]
        public string vzaint_a { get; set; }
        [DataMember]
        public string vzaint_s { get; set; }
        [DataMember]
        public string vzapae_a { get; set; }
        [DataMember]
        public string vzapae_s { get; set; }
        [DataMember]
        public string vzapod_a { get; set; }
        [DataMember]
        public string vzapod_s { get; set; }
        [DataMember]
        public string vzapsd_a { get; set; }
        [DataMember]
        public string vzapsd_s { get; set; }
        [DataMember]
        public string vzapsy_a { get; set; }
        [DataMember]
        public string vzapsy_s { get; set; }
        [DataMember]
        public string vzasoz_a { get; set; }
        [DataMember]
        public string vzasoz_s { get; set; }
        [DataMember]
        public string vzaspa_a { get; set; }
        /// <summary>
        /// vzaspa_s is the last member by name order, so a property added with a later-sorting name
        /// would appear after it in serialized output.
        /// </summary>
        [DataMember]
        public string vzaspa_s { get; set; }
    }
}
