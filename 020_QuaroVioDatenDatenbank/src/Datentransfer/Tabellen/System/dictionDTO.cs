/*
 * Carries one settings record as a WCF data contract deriving from DTOTabelleBasis. Every property
 * here is a DataMember and is serialized under its own property name, so renaming one changes the
 * contract with the other end unless a Name is given. Strings may be null as references. Every
 * bool, int and double member is wrapped in Nullable, so an absent value stays distinct from false
 * or zero.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class dictionDTO : DTOTabelleBasis
    {
        /// <summary>
        /// Strings need no Nullable wrapper because a null reference already marks an absent value.
        /// </summary>
        [DataMember]
        public string ab_exp { get; set; }

        /// <summary>
        /// Three states: null, true and false. Write if (ab_kopie == true) or use
        /// GetValueOrDefault(), since a bare if (ab_kopie) does not compile.
        /// </summary>
        [DataMember]
        public Nullable<bool> ab_kopie { get; set; }

        [DataMember]
        public string ab_layout { get; set; }

        [DataMember]
        public Nullable<bool> abdataold { get; set; }

        [DataMember]
        public Nullable<bool> abriefpdf { get; set; }

        [DataMember]
        public string accuchek { get; set; }

        [DataMember]
        public string adr_ausr { get; set; }

        /// <summary>
        /// Null and 0 differ here; GetValueOrDefault() maps null to 0 and loses that difference.
        /// </summary>
        [DataMember]
        public Nullable<int> ambbranz { get; set; }

        [DataMember]
        public Nullable<int> anz_sperre { get; set; }

        [DataMember]
        public string art_brief { get; set; }

        [DataMember]
        public string arzexpdir { get; set; }

        [DataMember]
        public Nullable<bool> autobackup { get; set; }

        [DataMember]
        public string chipdll { get; set; }

        [DataMember]
        public Nullable<int> chipport { get; set; }

        [DataMember]
        public Nullable<int> chiptype { get; set; }

        [DataMember]
        public string ddocdir { get; set; }

        [DataMember]
        public Nullable<bool> dpasshba1c { get; set; }

        [DataMember]
        public string dspfad_man { get; set; }

        [DataMember]
        public string emildmpdir { get; set; }

        [DataMember]
        public string expdir_m { get; set; }

        [DataMember]
        public Nullable<int> formel_gfr { get; set; }

        /// <summary>
        /// Lifted arithmetic applies: hoehekopf * 2 is null whenever hoehekopf is null, not 0.
        /// </summary>
        [DataMember]
        public Nullable<double> hoehekopf { get; set; }

        [DataMember]
        public string hplaser { get; set; }

        [DataMember]
        public Nullable<bool> isttest { get; set; }

        /// <summary>
        /// Comparisons on a null int yield false, so jahr_ben &gt; 0 and jahr_ben &lt;= 0 are both
        /// false when it is null.
        /// </summary>
        [DataMember]
        public Nullable<int> jahr_ben { get; set; }

        [DataMember]
        public string klinik { get; set; }

        [DataMember]
        public string klinplz { get; set; }

        [DataMember]
        public string klort { get; set; }

        [DataMember]
        public string land { get; set; }

        /// <summary>
        /// A null here is neither true nor false, so list_user == false is false when the value is
        /// null.
        /// </summary>
        [DataMember]
        public Nullable<bool> list_user { get; set; }

        [DataMember]
        public Nullable<bool> log_sperre { get; set; }

        [DataMember]
        public Nullable<bool> mask_dmp { get; set; }

        [DataMember]
        public Nullable<bool> mask_qs_e { get; set; }

        [DataMember]
        public Nullable<bool> mask_qs_p { get; set; }

        [DataMember]
        public Nullable<bool> mask_sweet { get; set; }

        [DataMember]
        public string oberarzt { get; set; }

        [DataMember]
        public Nullable<bool> patkopie { get; set; }

        [DataMember]
        public Nullable<bool> pdfm_autom { get; set; }

        [DataMember]
        public string r_rech_gkh { get; set; }

        /// <summary>
        /// saveperiod ?? 0 gives 0 only when the value is null; a stored 5 passes through as 5.
        /// </summary>
        [DataMember]
        public Nullable<int> saveperiod { get; set; }

        [DataMember]
        public Nullable<int> sch_exp { get; set; }

        [DataMember]
        public string sds { get; set; }

        [DataMember]
        public string sdsbd { get; set; }

        [DataMember]
        public string sicherpfad { get; set; }

        [DataMember]
        public string signatur { get; set; }

        [DataMember]
        public Nullable<int> statbranz { get; set; }

        [DataMember]
        public string stdtermart { get; set; }

        [DataMember]
        public string telefon { get; set; }

        [DataMember]
        public Nullable<bool> wrd_direkt { get; set; }

        [DataMember]
        public Nullable<bool> zmininsuli { get; set; }

        [DataMember]
        public string zp_sicher { get; set; }

        [DataMember]
        public Nullable<bool> zsweet { get; set; }

    }
}
