using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Views.System
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_vorlagen_arztbrief' der Datenbank im Bereich der Datenbankdomäne 'dpv_system'.
    /// </summary>
    [Table("dpv_system.uebersicht_vorlagen_arztbrief")]
    public class uebersicht_vorlagen_arztbrief : Basisklassen.Datenbank.DatenbankSystemBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => vrl_id;

        #region Eigenschaften zu den Datenbankfeldern

        /// <summary>
        /// Nullable ordering value; rows without it have no fixed place in any sort on reihfolg.
        /// </summary>
        public int? reihfolg { get; set; }

        public bool? vorlage_vorhanden { get; set; }

        [Key]
        public int vrl_id { get; set; }

        /// <summary>
        /// No length limit on the description, unlike name and path with 254 each.
        /// </summary>
        public string vrlbesch { get; set; }

        [StringLength(254)]
        public string vrlname { get; set; }

        /// <summary>
        /// The path is stored as plain text and limited to 254 characters.
        /// </summary>
        [StringLength(254)]
        public string vrlpfad { get; set; }

        #endregion
    }
}
