using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Views.System
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_sdshba1c' der Datenbank im Bereich der Datenbankdomäne 'dpv_system'.
    /// </summary>
    [Table("dpv_system.uebersicht_sdshba1c")]
    public class uebersicht_sdshba1c : Basisklassen.Datenbank.DatenbankSystemBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => hba1c_id;

        #region Eigenschaften zu den Datenbankfeldern

        [StringLength(180)]
        public string bestmeth { get; set; }

        /// <summary>
        /// Not nullable, unlike most dates in these views, so every row must have a date; the time
        /// part is dropped.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime datum { get; set; }

        [Key]
        public int hba1c_id { get; set; }

        [StringLength(180)]
        public string hersteller { get; set; }

        /// <summary>
        /// mittel and standard are nullable; a row may lack either value.
        /// </summary>
        public double? mittel { get; set; }

        public double? standard { get; set; }
        #endregion
    }
}
