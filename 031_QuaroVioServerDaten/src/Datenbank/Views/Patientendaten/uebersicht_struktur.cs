using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Views.Patientendaten
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_struktur' der Datenbank im Bereich der Datenbankdomäne 'dpv_patientendaten'.
    /// </summary>
    [Table("dpv_patientendaten.uebersicht_struktur")]
    public class uebersicht_struktur : Basisklassen.Datenbank.DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => str_id;

        #region Eigenschaften zu den Datenbankfeldern

        /// <summary>
        /// Not nullable date; the time part is not kept.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime auf_dat { get; set; }

        [Key]
        public int str_id { get; set; }
        #endregion
    }
}
