using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    using System = global::System;
    /// <summary>
    /// Untersuchung Rehamaßnahmen
    /// </summary>
    [Table("dpv_patientendaten.reha")]
    public class reha : DatenbankPatientendatenBasis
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
            // The date half of the composite key with pat_nr, stored without a time of day.
            get; set;
        }

        /// <summary>
        /// Pat B ist die Begleitperson eines Elternteils
        /// </summary>
        public Nullable<int> begleitper
        {
            get; set;
        }

        /// <summary>
        /// einziger Aufenthaltsgrund bei Einweisung: 1= Komplikation/Stoffwec/Inf. 2= Psycho-soziale Störung 3= Adaption/Schu. bzw. Berufsaus. 4= Soz./Med. Rehabilitation  5= Akut - und/oder Langzeittherapie wegen Folgeerkrankungen
        /// </summary>
        public Nullable<int> ein_grund
        {
            // Codes run from 1 to 5 and are shared with neb_grund, so both fields read from the
            // same list.
            get; set;
        }

        /// <summary>
        /// Nebengrund bei Einweisung: 1=Komplikation/Stoffwec/Inf.2 = Psycho-soziale Störung                                                      3 = Adaption/Schu. Berufsaus. 4 = Soz./Med. Rehabilitation                                                5 = Akut-und/oder Langzeittherapie wegen Folgeerkrankungen
        /// </summary>
        public Nullable<int> neb_grund
        {
            // Uses the same 1 to 5 codes as ein_grund. Nothing here prevents it from holding the
            // same value as the main reason.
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
        /// Signatur Bearbeiter (3-stellige Zeichenfolge, n<=3)
        /// </summary>
        [StringLength(5)]
        public string signatur
        {
            get; set;
        }

        /// <summary>
        /// Die Datenbank-Entität <see cref="verlauf"/> ist hierarchisch übergeordnet zur Datenbank-Entität <see cref="reha"/>
        /// </summary>
        public virtual QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.verlauf verlauf
        {
            // Lazy-loaded parent record; it is null unless it has been loaded or lazy loading is
            // enabled.
            get; set;
        }
    }
}
