using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Views.Patientendaten
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_pat_zahlen' der Datenbank im Bereich der Datenbankdomäne 'dpv_patientendaten'.
    /// </summary>
    [Table("dpv_patientendaten.uebersicht_pat_zahlen")]
    public class uebersicht_pat_zahlen : Basisklassen.Datenbank.DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => pz_id;

        #region Eigenschaften zu den Datenbankfeldern

        /// <summary>
        /// anz_t1 to anz_t3 and jahr are nullable counts; a missing value is null, not zero.
        /// </summary>
        public int? anz_t1 { get; set; }

        public int? anz_t2 { get; set; }

        public int? anz_t3 { get; set; }

        public int? jahr { get; set; }

        [Key]
        public int pz_id { get; set; }
        #endregion
    }
}
