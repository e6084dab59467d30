using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Views.System
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_profile_grafik' der Datenbank im Bereich der Datenbankdomäne 'dpv_system'.
    /// </summary>
    [Table("dpv_system.uebersicht_profile_grafik")]
    public class uebersicht_profile_grafik : Basisklassen.Datenbank.DatenbankSystemBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => id;

        #region Eigenschaften zu den Datenbankfeldern

        /// <summary>
        /// id also serves as primaerschluessel through the override above.
        /// </summary>
        [Key]
        public int id { get; set; }

        /// <summary>
        /// Names over 50 characters fail validation.
        /// </summary>
        [StringLength(50)]
        public string name { get; set; }
        #endregion
    }
}
