using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;

namespace QuaroVio.Server.Daten.Datenbank.Views.System
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_serienbriefe' der Datenbank im Bereich der Datenbankdomäne 'dpv_system'.
    /// </summary>
    [Table("dpv_system.uebersicht_serienbriefe")]
    public class uebersicht_serienbriefe : Basisklassen.Datenbank.DatenbankSystemBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => sb_id;

        #region Eigenschaften zu den Datenbankfeldern

        /// <summary>
        /// Caption is encrypted and limited to 100.
        /// </summary>
        [VerschluesselungZeichenkettenlaenge(100)]
        public VerschluesselungTextKonvertierer bezeich { get; set; }

        /// <summary>
        /// No length attribute, so the content is encrypted without a size limit.
        /// </summary>
        public VerschluesselungTextKonvertierer inhalt { get; set; }

        [Key]
        public int sb_id { get; set; }

        #endregion
    }
}
