namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    using System = global::System;
    using QuaroVio.Server.Daten.Basisklassen.Datenbank;
    using global::System;
    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using global::System.Data.Entity.Spatial;
    
    /// <summary>
    /// One row per facility structure record, keyed only by str_id; unlike the patient tables,
    /// auf_dat is not part of the key here.
    /// </summary>
    [Table("dpv_patientendaten.struktur")]
    public class struktur : DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Returns str_id, which is also the sole [Key] column.
        /// </summary>
        public override int primaerschluessel => str_id;
    
        /// <summary>
        /// Nullable flags: null means the billing type was not answered, distinct from false.
        /// </summary>
        public Nullable<bool> abr_dmp { get; set; }

        public Nullable<bool> abr_ebm { get; set; }

        public Nullable<bool> abr_kos { get; set; }

        public Nullable<bool> abr_pol { get; set; }

        public Nullable<bool> abr_pri { get; set; }

        public Nullable<bool> abr_son { get; set; }

        /// <summary>
        /// Free text of up to 50 characters alongside abr_son.
        /// </summary>
        [StringLength(50)]
        public string abr_sona { get; set; }

        [StringLength(1)]
        public string ag_betr { get; set; }

        [StringLength(2)]
        public string alt_ag { get; set; }

        [StringLength(1)]
        public string ambulant { get; set; }

        [StringLength(1)]
        public string anerk_erw { get; set; }

        [StringLength(1)]
        public string anerk_paed { get; set; }

        [StringLength(1)]
        public string anerk_spp { get; set; }

        [StringLength(1)]
        public string anerk_typ2 { get; set; }

        [StringLength(5)]
        public string arzt_dia_a { get; set; }

        [StringLength(5)]
        public string arzt_dia_s { get; set; }

        /// <summary>
        /// Not nullable and not a key; an unset value is saved as DateTime.MinValue, which a SQL
        /// date column may not accept.
        /// </summary>
        [Column(TypeName = "date")]
        public System.DateTime auf_dat { get; set; }

        [StringLength(5)]
        public string ber_ddg_a { get; set; }

        [StringLength(5)]
        public string ber_ddg_s { get; set; }

        [StringLength(5)]
        public string d_schaeg { get; set; }

        [StringLength(5)]
        public string d_schaei { get; set; }

        [StringLength(5)]
        public string d_schaig { get; set; }

        [StringLength(5)]
        public string d_schaii { get; set; }

        [StringLength(5)]
        public string d_schajg { get; set; }

        [StringLength(5)]
        public string d_schaji { get; set; }

        [StringLength(5)]
        public string d_schakg { get; set; }

        [StringLength(5)]
        public string d_schaki { get; set; }

        [StringLength(5)]
        public string d_scheg { get; set; }

        [StringLength(5)]
        public string d_schei { get; set; }

        [StringLength(5)]
        public string d_schig { get; set; }

        [StringLength(5)]
        public string d_schii { get; set; }

        [StringLength(5)]
        public string d_schjg { get; set; }

        [StringLength(5)]
        public string d_schji { get; set; }

        [StringLength(5)]
        public string d_schkg { get; set; }

        [StringLength(5)]
        public string d_schki { get; set; }

        [StringLength(5)]
        public string d_schmae { get; set; }

        [StringLength(5)]
        public string d_schmai { get; set; }

        [StringLength(5)]
        public string d_schmaj { get; set; }

        [StringLength(5)]
        public string d_schmak { get; set; }

        [StringLength(5)]
        public string d_smanak { get; set; }

        [StringLength(5)]
        public string d_smane { get; set; }

        [StringLength(5)]
        public string d_smani { get; set; }

        [StringLength(5)]
        public string d_smanj { get; set; }

        [StringLength(5)]
        public string diab_ass_a { get; set; }

        [StringLength(5)]
        public string diab_ass_s { get; set; }

        [StringLength(5)]
        public string diet_ass_a { get; set; }

        [StringLength(5)]
        public string diet_ass_s { get; set; }

        /// <summary>
        /// Institution name, limited to 40 characters.
        /// </summary>
        [StringLength(40)]
        public string institut { get; set; }

        [StringLength(5)]
        public string int_ddg_a { get; set; }

        [StringLength(5)]
        public string int_ddg_s { get; set; }

        [StringLength(5)]
        public string paed_ddg_a { get; set; }

        [StringLength(5)]
        public string paed_ddg_s { get; set; }

        [StringLength(5)]
        public string podo_a { get; set; }

        [StringLength(5)]
        public string podo_s { get; set; }

        [StringLength(5)]
        public string psy_ddg_a { get; set; }

        [StringLength(5)]
        public string psy_ddg_s { get; set; }

        [StringLength(5)]
        public string psych_a { get; set; }

        [StringLength(5)]
        public string psych_s { get; set; }

        [StringLength(1)]
        public string qz_akd { get; set; }

        [StringLength(1)]
        public string qz_diab { get; set; }

        [StringLength(1)]
        public string qz_fqsd { get; set; }

        [StringLength(1)]
        public string qz_paed { get; set; }

        /// <summary>
        /// Nullable integer code; no range is enforced in this mapping.
        /// </summary>
        public Nullable<int> rechtgrdl { get; set; }

        [StringLength(1)]
        public string s_ambstr { get; set; }

        [StringLength(1)]
        public string schman_e { get; set; }

        [StringLength(1)]
        public string schman_i { get; set; }

        [StringLength(1)]
        public string schman_j { get; set; }

        [StringLength(1)]
        public string schman_k { get; set; }

        [StringLength(1)]
        public string schmanae { get; set; }

        [StringLength(1)]
        public string schmanai { get; set; }

        [StringLength(1)]
        public string schmanaj { get; set; }

        [StringLength(1)]
        public string schmanak { get; set; }

        [StringLength(1)]
        public string schul_ea_a { get; set; }

        [StringLength(1)]
        public string schul_ea_s { get; set; }

        [StringLength(1)]
        public string schul_ei_a { get; set; }

        [StringLength(1)]
        public string schul_ei_s { get; set; }

        [StringLength(1)]
        public string schul_ej_a { get; set; }

        [StringLength(1)]
        public string schul_ej_s { get; set; }

        [StringLength(1)]
        public string schul_ek_a { get; set; }

        [StringLength(1)]
        public string schul_ek_s { get; set; }

        [StringLength(1)]
        public string schul_ga_a { get; set; }

        [StringLength(1)]
        public string schul_ga_s { get; set; }

        [StringLength(1)]
        public string schul_gi_a { get; set; }

        [StringLength(1)]
        public string schul_gi_s { get; set; }

        [StringLength(1)]
        public string schul_gj_a { get; set; }

        [StringLength(1)]
        public string schul_gj_s { get; set; }

        [StringLength(1)]
        public string schul_gk_a { get; set; }

        [StringLength(1)]
        public string schul_gk_s { get; set; }

        /// <summary>
        /// Limited to 4 characters, one fewer than the signatur columns in the patient tables;
        /// copying a 5-character signature here fails validation.
        /// </summary>
        [StringLength(4)]
        public string signatur { get; set; }

        [StringLength(5)]
        public string sozarb_a { get; set; }

        [StringLength(5)]
        public string sozarb_s { get; set; }

        [StringLength(5)]
        public string sozpaed_a { get; set; }

        [StringLength(5)]
        public string sozpaed_s { get; set; }

        [StringLength(1)]
        public string sp_kv { get; set; }

        /// <summary>
        /// Single-column key; Entity Framework treats an int key by convention as store-generated
        /// identity unless configured otherwise.
        /// </summary>
        [Key]
        public int str_id { get; set; }

        [StringLength(1)]
        public string teil_dmp1 { get; set; }

        [StringLength(1)]
        public string teil_dmp2 { get; set; }

        [StringLength(1)]
        public string tel24 { get; set; }

        /// <summary>
        /// The vza columns take up to 6 characters, one more than the other staffing columns with
        /// _a and _s suffixes.
        /// </summary>
        [StringLength(6)]
        public string vzaarz_a { get; set; }

        [StringLength(6)]
        public string vzaarz_s { get; set; }

        [StringLength(6)]
        public string vzaber_a { get; set; }

        [StringLength(6)]
        public string vzaber_s { get; set; }

        [StringLength(6)]
        public string vzadia_a { get; set; }

        [StringLength(6)]
        public string vzadia_s { get; set; }

        [StringLength(6)]
        public string vzadie_a { get; set; }

        [StringLength(6)]
        public string vzadie_s { get; set; }

        [StringLength(6)]
        public string vzaint_a { get; set; }

        [StringLength(6)]
        public string vzaint_s { get; set; }

        [StringLength(6)]
        public string vzapae_a { get; set; }

        [StringLength(6)]
        public string vzapae_s { get; set; }

        [StringLength(6)]
        public string vzapod_a { get; set; }

        [StringLength(6)]
        public string vzapod_s { get; set; }

        [StringLength(6)]
        public string vzapsd_a { get; set; }

        [StringLength(6)]
        public string vzapsd_s { get; set; }

        [StringLength(6)]
        public string vzapsy_a { get; set; }

        [StringLength(6)]
        public string vzapsy_s { get; set; }

        [StringLength(6)]
        public string vzasoz_a { get; set; }

        [StringLength(6)]
        public string vzasoz_s { get; set; }

        [StringLength(6)]
        public string vzaspa_a { get; set; }

        [StringLength(6)]
        public string vzaspa_s { get; set; }
    }
}
