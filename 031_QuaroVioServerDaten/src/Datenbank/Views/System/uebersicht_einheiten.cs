using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Views.System
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_einheiten' der Datenbank im Bereich der Datenbankdomäne 'dpv_system'.
    /// </summary>
    [Table("dpv_system.uebersicht_einheiten")]
    public class uebersicht_einheiten : Basisklassen.Datenbank.DatenbankSystemBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => def_id;

        #region Eigenschaften zu den Datenbankfeldern
        /// <summary>
        /// Mapped as a pure date, so any time part of the DateTime is dropped on the database side.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? datum { get; set; }

        /// <summary>
        /// def_id is returned as primaerschluessel; changing the key means changing the override as
        /// well.
        /// </summary>
        [Key]
        public int def_id { get; set; }
        #endregion
    }
}
