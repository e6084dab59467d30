namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    using System = global::System;
    using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
    using QuaroVio.Server.Daten.Basisklassen.Datenbank;
    using global::System;
    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using global::System.Data.Entity.Spatial;
    
    /// <summary>
    /// Maps one row per patient and visit date; the composite key is auf_dat (order 0) then pat_nr
    /// (order 1), so two rows for the same patient and date collide.
    /// </summary>
    [Table("dpv_patientendaten.schulung")]
    public class schulung : DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Returns only the patient number, not the full key, so several dated rows of one patient
        /// report the same primaerschluessel.
        /// </summary>
        public override int primaerschluessel => pat_nr;
    
        [StringLength(1)]
        public string anpass_th { get; set; }
    
        /// <summary>
        /// Key column order must stay 0 here and 1 on pat_nr; Entity Framework uses this order to
        /// match the composite key, and swapping it breaks lookups by key.
        /// </summary>
        [Key]
        [Column(Order = 0, TypeName = "date")]
        public System.DateTime auf_dat { get; set; }

        [StringLength(1)]
        public string barfuss { get; set; }

        [StringLength(1)]
        public string bewegung { get; set; }

        [StringLength(1)]
        public string bgat { get; set; }

        [StringLength(1)]
        public string botleben { get; set; }

        public Nullable<int> dauer { get; set; }

        [StringLength(1)]
        public string delfin { get; set; }

        [StringLength(1)]
        public string diab_empf { get; set; }

        [StringLength(1)]
        public string diamand { get; set; }

        [StringLength(1)]
        public string disko { get; set; }

        [StringLength(1)]
        public string eigenes { get; set; }

        [StringLength(1)]
        public string eltheck { get; set; }

        [StringLength(1)]
        public string eltlang { get; set; }

        [StringLength(1)]
        public string erlebnis { get; set; }

        [StringLength(1)]
        public string flash { get; set; }

        [StringLength(1)]
        public string fuehrers { get; set; }

        [StringLength(1)]
        public string fusspflege { get; set; }

        [StringLength(1)]
        public string gedimuk { get; set; }

        [StringLength(1)]
        public string ges_essen { get; set; }

        [StringLength(1)]
        public string gewichtred { get; set; }

        [StringLength(1)]
        public string grundlagen { get; set; }

        [StringLength(1)]
        public string hyp_empf { get; set; }

        [StringLength(1)]
        public string hyp_schul { get; set; }

        [StringLength(1)]
        public string hypoglyk { get; set; }

        [StringLength(1)]
        public string hypos { get; set; }

        [StringLength(1)]
        public string hypowahrne { get; set; }

        [StringLength(1)]
        public string initial { get; set; }

        [StringLength(1)]
        public string jugfrei { get; set; }

        [StringLength(1)]
        public string jughann { get; set; }

        [StringLength(1)]
        public string kindbetsch { get; set; }

        [StringLength(1)]
        public string kindjan { get; set; }

        [StringLength(1)]
        public string komplikat { get; set; }

        [StringLength(1)]
        public string linda { get; set; }

        [StringLength(1)]
        public string medias { get; set; }

        public Nullable<bool> nachsorge { get; set; }

        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        [StringLength(1)]
        public string prakt_ueb { get; set; }

        [StringLength(1)]
        public string primas { get; set; }

        [StringLength(1)]
        public string psych_them { get; set; }

        [StringLength(1)]
        public string pump_schul { get; set; }

        [StringLength(1)]
        public string rauchen { get; set; }

        [StringLength(1)]
        public string sch_art { get; set; }

        /// <summary>
        /// Stored through VerschluesselungTextKonvertierer rather than as plain string, so this
        /// column has no StringLength limit applied here.
        /// </summary>
        public VerschluesselungTextKonvertierer sch_komm { get; set; }

        public Nullable<int> sch_nicht { get; set; }

        [StringLength(1)]
        public string sch_von { get; set; }

        /// <summary>
        /// Up to 25 characters; Entity Framework validation rejects longer values on save.
        /// </summary>
        [StringLength(25)]
        public string schulart { get; set; }

        [Column(TypeName = "date")]
        public Nullable<System.DateTime> schuldat { get; set; }

        [StringLength(1)]
        public string selbstkont { get; set; }

        [StringLength(1)]
        public string sgs { get; set; }

        /// <summary>
        /// Signature is limited to 5 characters here, while struktur allows only 4.
        /// </summary>
        [StringLength(5)]
        public string signatur { get; set; }

        [StringLength(1)]
        public string spectrum { get; set; }

        [StringLength(1)]
        public string subito { get; set; }

        [StringLength(1)]
        public string zi1 { get; set; }

        [StringLength(1)]
        public string zi2mins { get; set; }

        [StringLength(1)]
        public string zi2oins { get; set; }

        [StringLength(1)]
        public string zoliakie { get; set; }
        /// <summary>
        /// Navigation to the verlauf row of the same patient and visit; loaded lazily because it is
        /// virtual.
        /// </summary>
        public virtual verlauf verlauf { get; set; }
    }
}
