using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    using System = global::System;
    /// <summary>
    /// Beurteilung bei Arztbesuch (einmal)
    /// </summary>
    [Table("dpv_patientendaten.rrlang")]
    public class rrlang : DatenbankPatientendatenBasis
    {

        /// <summary>
        /// Gibt die Primärschlüssel der Datenbankentität wieder. Sind mehrere Primärschlüssel vorhanden, so werden diese ToString-Verkettet wiedergegeben.
        /// </summary>
        public override int primaerschluessel => pat_nr;

        /// <summary>
        /// Datum (dd.mm.yyyy); Untersuchungsdatum
        /// </summary>
        [Key]
        [Column(Order=0, TypeName="date")]
        public System.DateTime auf_dat
        {
            // This is the visit date used for the key. The actual day of the 24-hour measurement
            // is kept in rr24_dat when it differs.
            get; set;
        }

        /// <summary>
        /// mm Hg, 24 Std.,nachnacht, diastolisch, max.Wert
        /// </summary>
        public Nullable<int> ndmax
        {
            // The max, mean and min values are whole numbers of mmHg, while the standard
            // deviations are doubles. Rounding applies only to the integer columns.
            get; set;
        }

        /// <summary>
        /// mm Hg, 24 Std.,nach, diastolisch, mittel
        /// </summary>
        public Nullable<int> ndmean
        {
            get; set;
        }

        /// <summary>
        /// mm Hg, 24 Std.,nachnacht, diastolisch, min.Wert
        /// </summary>
        public Nullable<int> ndmin
        {
            get; set;
        }

        /// <summary>
        /// mm Hg, 24 Std.,nachnacht, diastolisch, Standardabw.
        /// </summary>
        public Nullable<double> ndstd
        {
            // A spread in mmHg kept as a double, for example 8.4.
            get; set;
        }

        /// <summary>
        /// mm Hg, 24 Std.,morgen, diastolisch, min.Wert
        /// </summary>
        public Nullable<int> nmadmin
        {
            get; set;
        }

        /// <summary>
        /// mm Hg, 24 Std.,morgen, diastolisch, max.Wert
        /// </summary>
        public Nullable<int> nmmax
        {
            get; set;
        }

        /// <summary>
        /// mm Hg, 24 Std.,morgen, diastolisch, mittel
        /// </summary>
        public Nullable<int> nmmean
        {
            get; set;
        }

        /// <summary>
        /// mm Hg, 24 Std.,morgen, diastolisch, Standardabw.
        /// </summary>
        public Nullable<double> nmstd
        {
            get; set;
        }

        /// <summary>
        /// mm Hg, 24 Std.,nachnacht, systolisch, max.Wert.
        /// </summary>
        public Nullable<int> nsmax
        {
            get; set;
        }

        /// <summary>
        /// mm Hg, 24 Std.,nachnacht, systolisch, mittel.
        /// </summary>
        public Nullable<int> nsmean
        {
            get; set;
        }

        /// <summary>
        /// mm Hg, 24 Std.,nachnacht, systolisch, Standardabw.
        /// </summary>
        public Nullable<double> nsstd
        {
            get; set;
        }

        /// <summary>
        /// mm Hg, 24 Std.,nachnacht, systolisch, min.Wert.
        /// </summary>
        public Nullable<int> nsysmin
        {
            get; set;
        }

        /// <summary>
        /// Fremdschlüssel zur Tabelle DPV_Basis
        /// </summary>
        [Key]
        [Column(Order=1)]
        public int pat_nr
        {
            get; set;
        }

        /// <summary>
        /// % diastolischer Hypertonus nachts (10 = A)
        /// </summary>
        public Nullable<double> pro_dian
        {
            // A share in percent, for example 12.5 for 12.5 % of readings above the limit.
            get; set;
        }

        /// <summary>
        /// % diastolischer Hypertonus am Tag (8 = A)
        /// </summary>
        public Nullable<double> pro_diat
        {
            get; set;
        }

        /// <summary>
        /// % systolischer Hypertonus nachts (10 = A)
        /// </summary>
        public Nullable<double> pro_sysn
        {
            get; set;
        }

        /// <summary>
        /// % systolischer Hypertonus am Tag (8=A)
        /// </summary>
        public Nullable<double> pro_syst
        {
            get; set;
        }

        /// <summary>
        /// Datum des Untersuchungstages (wenn nicht identisch mit dem DPV-Tag
        /// </summary>
        [Column(TypeName="date")]
        public Nullable<System.DateTime> rr24_dat
        {
            // Null means the measurement day is the same as auf_dat. This column is not part of
            // the key.
            get; set;
        }

        /// <summary>
        /// Signatur Bearbeiter (3-stellige Zeichenfolge, n<=3)
        /// </summary>
        [StringLength(5)]
        public string signatur
        {
            // The length limit here is 5 characters, even though the description speaks of 3.
            get; set;
        }

        /// <summary>
        /// Puls, 24 Std.,nachnacht, diastolisch, max.Wert
        /// </summary>
        public Nullable<int> tdmax
        {
            // The pulse columns mirror the blood pressure columns name for name, with a t prefix
            // in place of n. Like those, the extremes are ints and the standard deviations are
            // doubles.
            get; set;
        }

        /// <summary>
        /// Puls, 24 Std.,nachnacht, diastolisch, mittel
        /// </summary>
        public Nullable<int> tdmean
        {
            get; set;
        }

        /// <summary>
        /// Puls, 24 Std.,nachnacht, diastolisch, min.Wert
        /// </summary>
        public Nullable<int> tdmin
        {
            get; set;
        }

        /// <summary>
        /// Puls, 24 Std.,nachnacht, diastolisch, Standardabw.
        /// </summary>
        public Nullable<double> tdstd
        {
            get; set;
        }

        /// <summary>
        /// Puls, 24 Std.,morgen, diastolisch, min.Wert
        /// </summary>
        public Nullable<int> tmadmin
        {
            get; set;
        }

        /// <summary>
        /// Puls, 24 Std.,morgen, diastolisch, max.Wert
        /// </summary>
        public Nullable<int> tmmax
        {
            get; set;
        }

        /// <summary>
        /// Puls, 24 Std.,morgen, diastolisch, mittel
        /// </summary>
        public Nullable<int> tmmean
        {
            get; set;
        }

        /// <summary>
        /// Puls, 24 Std.,morgen, diastolisch, Standardabw.
        /// </summary>
        public Nullable<double> tmstd
        {
            get; set;
        }

        /// <summary>
        /// Puls, 24 Std.,nachnacht, systolisch, max.Wert.
        /// </summary>
        public Nullable<int> tsmax
        {
            get; set;
        }

        /// <summary>
        /// Puls, 24 Std.,nachnacht, systolisch, mittel.
        /// </summary>
        public Nullable<int> tsmean
        {
            get; set;
        }

        /// <summary>
        /// Puls, 24 Std.,nachnacht, systolisch, min.Wert.
        /// </summary>
        public Nullable<int> tsmin
        {
            get; set;
        }

        /// <summary>
        /// Puls, 24 Std.,nachnacht, systolisch, Standardabw.
        /// </summary>
        public Nullable<double> tsstd
        {
            get; set;
        }

        /// <summary>
        /// Die Datenbank-Entität <see cref="verlauf"/> ist hierarchisch übergeordnet zur Datenbank-Entität <see cref="rrlang"/>
        /// </summary>
        public virtual QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.verlauf verlauf
        {
            // Lazy-loaded parent record; it is null unless it has been loaded or lazy loading is
            // enabled.
            get; set;
        }
    }
}
