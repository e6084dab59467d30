using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    using System = global::System;
    /// <summary>
    /// Untersuchung Messgeräte
    /// </summary>
    [Table("dpv_patientendaten.patgeraet")]
    public class patgeraet : DatenbankPatientendatenBasis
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
            // Forms the key together with pat_nr; with the "date" type, a time of day is dropped
            // before storage.
            get; set;
        }

        /// <summary>
        /// Laborgerät Glucosyscan AU880 - Messwert
        /// </summary>
        public Nullable<double> labor
        {
            // The three readings are independent nullable values, so a record may hold any subset
            // of them. Null means not measured, not zero.
            get; set;
        }

        /// <summary>
        /// Messgerät Yellow Scan MU1000 - Messwert
        /// </summary>
        public Nullable<double> messg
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
            // Second key column, and the link to the parent verlauf.
            get; set;
        }

        /// <summary>
        /// Mess-System Sensor MU1000 - Messwert
        /// </summary>
        public Nullable<double> sensor
        {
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
        /// Die Datenbank-Entität <see cref="verlauf"/> ist hierarchisch übergeordnet zur Datenbank-Entität <see cref="patgeraet"/>
        /// </summary>
        public virtual QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.verlauf verlauf
        {
            // Lazy-loaded parent record; it is null unless it has been loaded or lazy loading is
            // enabled.
            get; set;
        }
    }
}
