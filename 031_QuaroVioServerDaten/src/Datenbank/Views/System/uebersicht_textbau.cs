/*
 * Maps the view dpv_system.uebersicht_textbau, keyed by tb_id. It matches uebersicht_serienbriefe
 * in the bezeich and inhalt fields, and adds kontext as a plain string of up to ten characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;

namespace QuaroVio.Server.Daten.Datenbank.Views.System
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_textbau' der Datenbank im Bereich der Datenbankdomäne 'dpv_system'.
    /// </summary>
    [Table("dpv_system.uebersicht_textbau")]
    public class uebersicht_textbau : Basisklassen.Datenbank.DatenbankSystemBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => tb_id;

        #region Eigenschaften zu den Datenbankfeldern

        /// <summary>
        /// The converter-typed bezeich is limited to 100.
        /// </summary>
        [VerschluesselungZeichenkettenlaenge(100)]
        public VerschluesselungTextKonvertierer bezeich { get; set; }

        /// <summary>
        /// inhalt carries no length limit, unlike bezeich.
        /// </summary>
        public VerschluesselungTextKonvertierer inhalt { get; set; }

        /// <summary>
        /// kontext is plain text, not converter-typed, and capped at ten characters.
        /// </summary>
        [StringLength(10)]
        public string kontext { get; set; }

        /// <summary>
        /// Integer key of the view row; primaerschluessel returns tb_id.
        /// </summary>
        [Key]
        public int tb_id { get; set; }
        #endregion
    }
}
