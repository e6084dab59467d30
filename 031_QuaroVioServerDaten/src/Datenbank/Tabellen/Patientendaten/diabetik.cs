/*
 * Maps one patient row of the dpv_patientendaten.diabetik table to an entity whose key, pat_nr, is
 * also returned through the primaerschluessel override. Many personal fields are typed as the
 * VerschluesselungTextKonvertierer or VerschluesselungDatumKonvertierer wrappers and sized with
 * VerschluesselungZeichenkettenlaengeAttribute, while coded and technical fields are plain
 * strings, ints and dates sized with StringLength. The NotMapped properties aktdat, checksum,
 * geb_jahr, geb_monat and pat_alter are computed on each read from today's date and
 * geb_dat.InitialerWert.Wert, so those that use geb_dat need geb_dat and its initial value to be
 * set. The constructor creates empty sets for the three collection navigations, and the
 * single-reference navigations start as null.
 */
using System;
using System.Collections.Generic;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    using System = global::System;
    /// <summary>
    /// The file imports System.ComponentModel.DataAnnotations.Schema but not
    /// System.ComponentModel.DataAnnotations, which is why StringLength and Key are written fully
    /// qualified below, and the inner alias pins System to the global namespace for those qualified
    /// names.
    /// </summary>
    [Table("dpv_patientendaten.diabetik")]
    public class diabetik: DatenbankPatientendatenBasis
    {
        #region Konstruktoren...
        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public diabetik() : base()
        {
            // Creating the sets here means briefdat, verlauf and dpv_arzt are never null on a new
            // instance, so callers can add related rows before anything is loaded; cgmszuord,
            // kostentraeger and betr_arzt are single references and stay null until assigned.
            this.briefdat = new HashSet<briefdat>();
            this.verlauf = new HashSet<verlauf>();
            this.dpv_arzt = new HashSet<dpv_arzt>();
        }
        #endregion

        /// <summary>
        /// Gibt den Primärschlüssel/den Identschlüssel der Tabelle zurück.
        /// </summary>
        public override int primaerschluessel
        {
            // Returns the same value as the [Key] property pat_nr, so code that only knows the
            // base class reads this row's key through primaerschluessel.
            get { return this.pat_nr; }
        }

        /// <summary>
        /// Unlike the other wrapper-typed text fields, adr_notiz carries no
        /// VerschluesselungZeichenkettenlaengeAttribute, so no length is declared for it here.
        /// </summary>
        public VerschluesselungTextKonvertierer adr_notiz { get; set; } // adr_notiz

        /// <summary>
        /// Zusatzadresse eines Patienten.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer adrzusatz { get; set; } // adrzusatz (length: 512

        /// <summary>
        /// Column(TypeName = "date") stores only the date part; aktp_dat is paired by name with the
        /// one-character aktp_fuz below, the same date-plus-fuz pattern used by dia_dat, insul_dat,
        /// oral_dat, pumpe_dat, sens_dat, st1_dat, st2_dat and lung_trans.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? aktp_dat { get; set; } // aktp_dat

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string aktp_fuz { get; set; } // aktp_fuz (length: 1)

        public int? ba_id { get; set; } // ba_id

        /// <summary>
        /// NotMapped means aktdat has no column; it returns DateTime.Today at midnight local time
        /// on each read and cannot be translated into a database query.
        /// </summary>
        [NotMapped]
        public DateTime aktdat => DateTime.Today;

        /// <summary>
        /// checksumme and checkval are stored columns; nothing in this class computes them or
        /// compares them with the NotMapped checksum below.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(15)]
        public string checksumme { get; set; } // checksumme (length: 15)

        public int? checkval { get; set; } // checkval

        /// <summary>
        /// Whole days from geb_dat's initial value to today, times 5; a birth date exactly 10 days
        /// ago gives 10 * 5 = 50, and a birth date later than today gives a negative result. It is
        /// recomputed on every read, so the value changes from day to day.
        /// </summary>
        [NotMapped]
        public int checksum => (DateTime.Today - geb_dat.InitialerWert.Wert).Days * 5;

        /// <summary>
        /// Angegebene, chron.nebenerkundungen des Patienten.
        /// </summary>
        public VerschluesselungTextKonvertierer chronkrank { get; set; } // chronkrank

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string coachkey { get; set; } // coachkey (length: 50)

        /// <summary>
        /// A plain nullable date column, unlike geb_dat, hvgeb_dat and tod_dat, which use the
        /// VerschluesselungDatumKonvertierer wrapper type.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? dia_dat { get; set; } // dia_dat

        [System.ComponentModel.DataAnnotations.StringLength(3)]
        public string diab_typ { get; set; } // diab_typ (length: 3)

        /// <summary>
        /// Nothing in this class ties diadatfuz to dia_dat, so code that changes one of the pair
        /// has to keep the other consistent itself.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string diadatfuz { get; set; } // diadatfuz (length: 1)

        [System.ComponentModel.DataAnnotations.StringLength(10)]
        public string dmp { get; set; } // dmp (length: 10)

        [Column(TypeName = "date")]
        public DateTime? dmp_dat { get; set; } // dmp_dat

        [System.ComponentModel.DataAnnotations.StringLength(15)]
        public string dmp_num { get; set; } // dmp_num (length: 15)

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string dpass_ausg { get; set; } // dpass_ausg (length: 1)

        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string dpvkey { get; set; } // dpvkey (length: 128)

        /// <summary>
        /// Email-Adresse des Patienten.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer email { get; set; } // email (length: 512

        public int? eva_id { get; set; } // eva_id

        [System.ComponentModel.DataAnnotations.StringLength(12)]
        public string fqsdpatnr { get; set; } // fqsdpatnr (length: 12)

        /// <summary>
        /// Geburtsdatum des Patienten.
        /// </summary>
        [Column(TypeName = "date")]
        public VerschluesselungDatumKonvertierer geb_dat { get; set; } // geb_dat

        public int? geb_gew { get; set; } // geb_gew

        public double? geb_lange { get; set; } // geb_lange

        /// <summary>
        /// Geburtsname des Patienten falls abweichend von Nachname des Patienten.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer geb_name { get; set; } // geb_name (length: 512

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string geschl { get; set; } // geschl (length: 1)

        public int? grad_behin { get; set; } // grad_behin

        /// <summary>
        /// Year part of geb_dat's initial value; it reads InitialerWert.Wert directly with no null
        /// check, as checksum and pat_alter also do.
        /// </summary>
        [NotMapped]
        public int geb_jahr => geb_dat.InitialerWert.Wert.Year;

        /// <summary>
        /// Month part of the same value, in the range 1 to 12; a birth date in March gives 3.
        /// </summary>
        [NotMapped]
        public int geb_monat => geb_dat.InitialerWert.Wert.Month;

        /// <summary>
        /// gueltigvon is a wrapper-typed text field of length 60, not a date column, so no date
        /// arithmetic applies to it here.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(60)]
        public VerschluesselungTextKonvertierer gueltigvon { get; set; } // gueltigvon (length: 60

        /// <summary>
        /// Handynummer des Patienten.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer handy { get; set; } // handy (length: 512

        /// <summary>
        /// The ten hla_ columns come in _1/_2 pairs for the suffixes a, b, c, dq and dr, each
        /// limited to 5 characters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string hla_a_1 { get; set; } // hla_a_1 (length: 5)

        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string hla_a_2 { get; set; } // hla_a_2 (length: 5)

        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string hla_b_1 { get; set; } // hla_b_1 (length: 5)

        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string hla_b_2 { get; set; } // hla_b_2 (length: 5)

        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string hla_c_1 { get; set; } // hla_c_1 (length: 5)

        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string hla_c_2 { get; set; } // hla_c_2 (length: 5)

        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string hla_dq_1 { get; set; } // hla_dq_1 (length: 5)

        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string hla_dq_2 { get; set; } // hla_dq_2 (length: 5)

        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string hla_dr_1 { get; set; } // hla_dr_1 (length: 5)

        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string hla_dr_2 { get; set; } // hla_dr_2 (length: 5)

        /// <summary>
        /// Geburtsdatum der Hauptversicherer.
        /// </summary>
        [Column(TypeName = "date")]
        public VerschluesselungDatumKonvertierer hvgeb_dat { get; set; } // hvgeb_dat

        /// <summary>
        /// Hauptversicherer des Patienten.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer hvname { get; set; } // hvname (length: 512

        /// <summary>
        /// Vorname des Hauptversicherers des Patienten.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer hvvorname { get; set; } // hvvorname (length: 512

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string hypothyreo { get; set; } // hypothyreo (length: 1)

        [System.ComponentModel.DataAnnotations.StringLength(254)]
        public string init_betr { get; set; } // init_betr (length: 254)

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string insdatfuz { get; set; } // insdatfuz (length: 1)

        [Column(TypeName = "date")]
        public DateTime? insul_dat { get; set; } // insul_dat

        public int? k_id { get; set; } // k_id

        /// <summary>
        /// The numbers passed to VerschluesselungZeichenkettenlaengeAttribute differ by field (50,
        /// 60, 70, 100, 512); how they are enforced is defined by that attribute.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(50)]
        public VerschluesselungTextKonvertierer kgueltig { get; set; } // kgueltig (length: 50

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string kind_d { get; set; } // kind_d (length: 1)

        public int? kindseit { get; set; } // kindseit

        [VerschluesselungZeichenkettenlaengeAttribute(60)]
        public VerschluesselungTextKonvertierer kis_patid { get; set; } // kis_patid (length: 60

        [VerschluesselungZeichenkettenlaengeAttribute(60)]
        public VerschluesselungTextKonvertierer kkassenr { get; set; } // kkassenr (length: 60

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string konsilmitb { get; set; } // konsilmitb (length: 1)

        [VerschluesselungZeichenkettenlaengeAttribute(50)]
        public VerschluesselungTextKonvertierer kstatus1 { get; set; } // kstatus1 (length: 50

        [VerschluesselungZeichenkettenlaengeAttribute(50)]
        public VerschluesselungTextKonvertierer kstatus2 { get; set; } // kstatus2 (length: 50

        [VerschluesselungZeichenkettenlaengeAttribute(70)]
        public VerschluesselungTextKonvertierer kversnr { get; set; } // kversnr (length: 70

        [VerschluesselungZeichenkettenlaengeAttribute(60)]
        public VerschluesselungTextKonvertierer kvknr { get; set; } // kvknr (length: 60

        [System.ComponentModel.DataAnnotations.StringLength(30)]
        public string land { get; set; } // land (length: 30)

        [System.ComponentModel.DataAnnotations.StringLength(3)]
        public string landkind { get; set; } // landkind (length: 3)

        [System.ComponentModel.DataAnnotations.StringLength(3)]
        public string landkurz { get; set; } // landkurz (length: 3)

        [System.ComponentModel.DataAnnotations.StringLength(3)]
        public string landmutter { get; set; } // landmutter (length: 3)

        [System.ComponentModel.DataAnnotations.StringLength(3)]
        public string landvater { get; set; } // landvater (length: 3)

        [Column(TypeName = "date")]
        public DateTime? lung_trans { get; set; } // lung_trans

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string lungtrfuzz { get; set; } // lungtrfuzz (length: 1)

        public int? mani_plz { get; set; } // mani_plz

        public double? men_alter { get; set; } // men_alter

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string mitglied { get; set; } // mitglied (length: 1)

        [VerschluesselungZeichenkettenlaengeAttribute(100)]
        public VerschluesselungTextKonvertierer mukogeno { get; set; } // mukogeno (length: 100

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string mutter_d { get; set; } // mutter_d (length: 1)

        public int? mutterseit { get; set; } // mutterseit

        /// <summary>
        /// Nachname des zu verwaltenden Patienten.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer name { get; set; } // name (length: 512

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string nw_gelten { get; set; } // nw_gelten (length: 1)

        [Column(TypeName = "date")]
        public DateTime? oral_dat { get; set; } // oral_dat

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string oraldatfuz { get; set; } // oraldatfuz (length: 1)

        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer ort { get; set; } // ort (length: 512

        /// <summary>
        /// Divides the whole days since geb_dat's initial value by 365.25 in floating point and
        /// rounds to two decimals with Math.Round's default midpoint-to-even rule; for example 4000
        /// days / 365.25 = 10.9514... gives 10.95, and 3653 days gives 10.00.
        /// </summary>
        [NotMapped]
        public double pat_alter => Math.Round(((DateTime.Today - geb_dat.InitialerWert.Wert).Days / 365.25), 2);

        /// <summary>
        /// Single-column key, in contrast to the three-column composite key of diab_verw;
        /// primaerschluessel above returns this value.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public int pat_nr { get; set; } // pat_nr (Primary key);

        /// <summary>
        /// Postleitzahl des Patienten.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(8)]
        public string plz { get; set; } // plz (length: 8)

        [Column(TypeName = "date")]
        public DateTime? pumpe_dat { get; set; } // pumpe_dat

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string pumpefuz { get; set; } // pumpefuz (length: 1)

        [Column(TypeName = "date")]
        public DateTime? sens_dat { get; set; } // sens_dat

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string sens_fuz { get; set; } // sens_fuz (length: 1)

        [Column(TypeName = "date")]
        public DateTime? sgadiaki { get; set; } // sgadiaki

        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string signatur { get; set; } // signatur (length: 5)

        public int? ss_dauer { get; set; } // ss_dauer

        [Column(TypeName = "date")]
        public DateTime? st1_dat { get; set; } // st1_dat

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string st1datfuz { get; set; } // st1datfuz (length: 1)

        [Column(TypeName = "date")]
        public DateTime? st2_dat { get; set; } // st2_dat

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string st2datfuz { get; set; } // st2datfuz (length: 1)

        [System.ComponentModel.DataAnnotations.StringLength(18)]
        public string status { get; set; } // status (length: 18)

        /// <summary>
        /// Straße des Patienten.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer strasse { get; set; } // strasse (length: 512

        /// <summary>
        /// Telefon-/Festnetznummer des Patienten.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer tel { get; set; } // tel (length: 512

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string tgadiaki { get; set; } // tgadiaki (length: 1)

        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer titel { get; set; } // titel (length: 512

        /// <summary>
        /// tod_dat uses the date wrapper type with a date column, like geb_dat and hvgeb_dat, but
        /// no NotMapped property here reads it.
        /// </summary>
        [Column(TypeName = "date")]
        public VerschluesselungDatumKonvertierer tod_dat { get; set; } // tod_dat

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string vater_d { get; set; } // vater_d (length: 1)

        public int? vaterseit { get; set; } // vaterseit

        [VerschluesselungZeichenkettenlaengeAttribute(60)]
        public VerschluesselungTextKonvertierer vkbespers { get; set; } // vkbespers (length: 60

        [VerschluesselungZeichenkettenlaengeAttribute(60)]
        public VerschluesselungTextKonvertierer vkdmpkz { get; set; } // vkdmpkz (length: 60

        [VerschluesselungZeichenkettenlaengeAttribute(50)]
        public VerschluesselungTextKonvertierer vkversart { get; set; } // vkversart (length: 50

        /// <summary>
        /// Vorname des Patienten.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer vorname { get; set; } // vorname (length: 512

        [VerschluesselungZeichenkettenlaengeAttribute(100)]
        public VerschluesselungTextKonvertierer vorsatzwor { get; set; } // vorsatzwor (length: 100

        [VerschluesselungZeichenkettenlaengeAttribute(60)]
        public VerschluesselungTextKonvertierer wop { get; set; } // wop (length: 60

        [System.ComponentModel.DataAnnotations.StringLength(1)]
        public string zoliakie { get; set; } // zoliakie (length: 1)

        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer zustellanw { get; set; } // zustellanw (length: 512

        // Reverse navigation
        public virtual ICollection<briefdat> briefdat { get; set; } // briefdat.diabetik_briefdat
        /// <summary>
        /// cgmszuord is a single reference rather than a collection and is not created in the
        /// constructor, so it can be null.
        /// </summary>
        public virtual cgmszuord cgmszuord { get; set; } // cgmszuord.diabetik_cgmszuord
        public virtual ICollection<verlauf> verlauf { get; set; } // verlauf.diabetik_verlauf

        // Foreign keys
        public virtual kostentraeger kostentraeger { get; set; } // Fk_diabetik_kostentraeger
        /// <summary>
        /// kostentraeger and betr_arzt are single foreign-key references left null by the
        /// constructor and set only by assignment or loading.
        /// </summary>
        public virtual betr_arzt betr_arzt { get; set; } // Fk_diabetik_betr_arzt
        /// <summary>
        /// dpv_arzt declares an ICollection&lt;diabetik&gt; on its side as well, so the two
        /// entities are linked many-to-many through these two collections.
        /// </summary>
        public virtual ICollection<dpv_arzt> dpv_arzt { get; set; } // dpv_arzt.Fk_dpv_arzt_diabetik
    }
}
