using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Views.System
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_profile_zusammenfassung' der Datenbank im Bereich der Datenbankdomäne 'dpv_system'.
    /// </summary>
    [Table("dpv_system.uebersicht_profile_zusammenfassung")]
    public class uebersicht_profile_zusammenfassung : Basisklassen.Datenbank.DatenbankSystemBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => id_profil;        

        #region Eigenschaften zu den Datenbankfeldern
        
        /// <summary>
        /// bezeich holds the text seeded in IntialisierungInhaltZusammenfassungProfil, such as
        /// "wbProfil" with suffix " 1"; 120 is the upper bound.
        /// </summary>
        [StringLength(120)]
        public string bezeich { get; set; }

        /// <summary>
        /// Key values 1 to 3 come from the seeded default profiles.
        /// </summary>
        [Key]
        public int id_profil { get; set; }
        #endregion
    }
}
