using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Views.System
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_em_tabdef' der Datenbank im Bereich der Datenbankdomäne 'dpv_system'.
    /// </summary>
    [Table("dpv_system.uebersicht_em_tabdef")]
    public class uebersicht_em_tabdef : Basisklassen.Datenbank.DatenbankSystemBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => em_id;

        #region Eigenschaften zu den Datenbankfeldern

        /// <summary>
        /// StringLength is checked by validation only; a longer caption than 254 fails before
        /// saving.
        /// </summary>
        [StringLength(254)]
        public string beschrift { get; set; }

        [Key]
        public int em_id { get; set; }

        /// <summary>
        /// The table name is kept as plain text of at most 40 characters, unlike the encrypted
        /// fields in other views.
        /// </summary>
        [StringLength(40)]
        public string em_tab_nam { get; set; }

        #endregion
    }
}
