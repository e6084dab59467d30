using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using System = global::System;
    /// <summary>
    /// Die Tabelle "medikat". 
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class medikatDTO : DTOTabelleBasis
    {    
        /// <summary>
        /// Spalte "adi_glp2" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string adi_glp2 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "adi_glp3" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string adi_glp3 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "adi_glpa" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string adi_glpa { get; set; } = default;    
    
        /// <summary>
        /// Spalte "adi_nalt" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string adi_nalt { get; set; } = default;    
    
        /// <summary>
        /// Spalte "adi_orli" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string adi_orli { get; set; } = default;    
    
        /// <summary>
        /// Spalte "adi_rimo" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string adi_rimo { get; set; } = default;    
    
        /// <summary>
        /// Spalte "adi_sibu" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string adi_sibu { get; set; } = default;    
    
        /// <summary>
        /// Spalte "alp_acarb" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string alp_acarb { get; set; } = default;    
    
        /// <summary>
        /// Spalte "alp_miglit" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string alp_miglit { get; set; } = default;    
    
        /// <summary>
        /// Spalte "alp_sonst" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string alp_sonst { get; set; } = default;    
    
        /// <summary>
        /// Spalte "auf_dat" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.DateTime auf_dat { get; set; } = default;    
    
        /// <summary>
        /// Spalte "gli_nate" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string gli_nate { get; set; } = default;    
    
        /// <summary>
        /// Spalte "gli_repa" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string gli_repa { get; set; } = default;    
    
        /// <summary>
        /// Spalte "gli_sonst" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string gli_sonst { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hyp_acehem" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string hyp_acehem { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hyp_acerez" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string hyp_acerez { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hyp_alpha" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string hyp_alpha { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hyp_beta" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string hyp_beta { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hyp_caant" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string hyp_caant { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hyp_diur" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string hyp_diur { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hyp_dius" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string hyp_dius { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hyp_diut" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string hyp_diut { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hyp_mra" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string hyp_mra { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hyp_mrans" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string hyp_mrans { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hyp_renin" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string hyp_renin { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hyp_sonst" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string hyp_sonst { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hyp_vaso" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string hyp_vaso { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ink_albi" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ink_albi { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ink_dula" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ink_dula { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ink_exan" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ink_exan { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ink_exan_r" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ink_exan_r { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ink_lina" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ink_lina { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ink_lira" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ink_lira { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ink_lixi" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ink_lixi { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ink_saxa" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ink_saxa { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ink_sema" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ink_sema { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ink_semo" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ink_semo { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ink_sita" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ink_sita { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ink_tirz" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ink_tirz { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ink_vilda" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ink_vilda { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ins_acehem" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ins_acehem { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ins_acerez" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ins_acerez { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ins_beta" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ins_beta { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ins_digi" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ins_digi { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ins_diur" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ins_diur { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ins_ivab" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ins_ivab { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ins_miner" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ins_miner { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ins_mrans" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ins_mrans { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ins_sacu" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ins_sacu { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ins_sglt2" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ins_sglt2 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ins_sonst" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ins_sonst { get; set; } = default;    
    
        /// <summary>
        /// Spalte "kor_beta" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string kor_beta { get; set; } = default;    
    
        /// <summary>
        /// Spalte "kor_caant" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string kor_caant { get; set; } = default;    
    
        /// <summary>
        /// Spalte "kor_nitrat" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string kor_nitrat { get; set; } = default;    
    
        /// <summary>
        /// Spalte "kor_oant" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string kor_oant { get; set; } = default;    
    
        /// <summary>
        /// Spalte "kor_sonst" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string kor_sonst { get; set; } = default;    
    
        /// <summary>
        /// Spalte "kor_thro" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string kor_thro { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lip_bemp" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string lip_bemp { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lip_ezet" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string lip_ezet { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lip_fibr" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string lip_fibr { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lip_icos" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string lip_icos { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lip_incl" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string lip_incl { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lip_niko" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string lip_niko { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lip_pcsk9" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string lip_pcsk9 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lip_sonst" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string lip_sonst { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lip_statin" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string lip_statin { get; set; } = default;    
    
        /// <summary>
        /// Spalte "med_bish" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool? med_bish { get; set; } = default;    
    
        /// <summary>
        /// Spalte "nep_ace" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string nep_ace { get; set; } = default;    
    
        /// <summary>
        /// Spalte "nep_anti" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string nep_anti { get; set; } = default;    
    
        /// <summary>
        /// Spalte "nep_miner" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string nep_miner { get; set; } = default;    
    
        /// <summary>
        /// Spalte "nep_mra" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string nep_mra { get; set; } = default;    
    
        /// <summary>
        /// Spalte "nep_sonst" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string nep_sonst { get; set; } = default;    
    
        /// <summary>
        /// Spalte "neu_benf" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string neu_benf { get; set; } = default;    
    
        /// <summary>
        /// Spalte "neu_capsai" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string neu_capsai { get; set; } = default;    
    
        /// <summary>
        /// Spalte "neu_dulox" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string neu_dulox { get; set; } = default;    
    
        /// <summary>
        /// Spalte "neu_gabape" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string neu_gabape { get; set; } = default;    
    
        /// <summary>
        /// Spalte "neu_pregab" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string neu_pregab { get; set; } = default;    
    
        /// <summary>
        /// Spalte "neu_sonst" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string neu_sonst { get; set; } = default;    
    
        /// <summary>
        /// Spalte "neu_thioc" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string neu_thioc { get; set; } = default;    
    
        /// <summary>
        /// Spalte "pat_nr" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int pat_nr { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sd_jod" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sd_jod { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sd_lthyrox" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sd_lthyrox { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sd_statika" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sd_statika { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sen_pio" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sen_pio { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sen_rosi" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sen_rosi { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sen_sonst" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sen_sonst { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sgl_bexa" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sgl_bexa { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sgl_empagl" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sgl_empagl { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sgl_ertugl" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sgl_ertugl { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sgl_forxig" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sgl_forxig { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sgl_invoka" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sgl_invoka { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sgl_ipra" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sgl_ipra { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sgl_luse" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sgl_luse { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sgl_tofo" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sgl_tofo { get; set; } = default;    
    
        /// <summary>
        /// Spalte "signatur" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string signatur { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sul_glib" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sul_glib { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sul_glim" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sul_glim { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sul_sonst" der Tabelle "medikat".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string sul_sonst { get; set; } = default;    
    
    }
}
