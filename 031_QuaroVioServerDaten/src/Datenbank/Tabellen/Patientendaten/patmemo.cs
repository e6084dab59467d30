using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    using System = global::System;
    /// <summary>
    /// Notizen zum Gespräch
    /// </summary>
    [Table("dpv_patientendaten.patmemo")]
    public class patmemo : DatenbankPatientendatenBasis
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
            // The date half of the composite key; only one memo can exist per patient per calendar
            // day.
            get; set;
        }

        /// <summary>
        /// Fall das Gespräch ohne Post stattfand, wurde es nach der Gesprächsdauer (hh:mm) nachgetragen
        /// </summary>
        public Nullable<int> gespraeche
        {
            // A whole-number column. A duration noted as hh:mm has to be converted to a single
            // integer before it is stored here.
            get; set;
        }

        /// <summary>
        /// Notizen
        /// </summary>
        public VerschluesselungTextKonvertierer notiz
        {
            // The note is held in a converter type rather than a plain string. Reading and writing
            // go through that type's encryption handling instead of being raw text.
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
        /// Das Gespräch wird öfter am Telefon geführt: Ja / Nein (1/0)
        /// </summary>
        public Nullable<bool> telefon
        {
            // Null means unknown; it is distinct from false, which means not by phone.
            get; set;
        }

        /// <summary>
        /// Die Datenbank-Entität <see cref="verlauf"/> ist hierarchisch übergeordnet zur Datenbank-Entität <see cref="patmemo"/>
        /// </summary>
        public virtual QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.verlauf verlauf
        {
            get; set;
        }
    }
}
