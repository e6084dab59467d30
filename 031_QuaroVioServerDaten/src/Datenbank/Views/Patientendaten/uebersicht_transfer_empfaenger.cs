using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Views.Patientendaten
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_transfer_empfaenger' der Datenbank im Bereich der Datenbankdomäne 'dpv_patientendaten'.
    /// </summary>
    [Table("dpv_patientendaten.uebersicht_transfer_empfaenger")]
    public class uebersicht_transfer_empfaenger : Basisklassen.Datenbank.DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => eid;

        #region Eigenschaften zu den Datenbankfeldern

        [Key]
        public int eid { get; set; }

        /// <summary>
        /// E-mail address as plain text, at most 50 characters.
        /// </summary>
        [StringLength(50)]
        public string email { get; set; }

        [StringLength(180)]
        public string ename { get; set; }

        /// <summary>
        /// Signature is at most 10 characters.
        /// </summary>
        [StringLength(10)]
        public string esignat { get; set; }
        #endregion
    }
}
