/*
 * Maps the view dpv_patientendaten.uebersicht_kostentraeger, keyed by k_id. Its two text fields
 * use the converter type, each with a VerschluesselungZeichenkettenlaenge limit of 512.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;

namespace QuaroVio.Server.Daten.Datenbank.Views.Patientendaten
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_kostentraeger' der Datenbank im Bereich der Datenbankdomäne 'dpv_patientendaten'.
    /// </summary>
    [Table("dpv_patientendaten.uebersicht_kostentraeger")]
    public class uebersicht_kostentraeger : Basisklassen.Datenbank.DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => k_id;

        #region Eigenschaften zu den Datenbankfeldern

        /// <summary>
        /// Integer key of the view row; primaerschluessel returns k_id.
        /// </summary>
        [Key]
        public int k_id { get; set; }

        /// <summary>
        /// k_name and k_ort share the 512 limit.
        /// </summary>
        [VerschluesselungZeichenkettenlaenge(512)]
        public VerschluesselungTextKonvertierer k_name { get; set; }

        [VerschluesselungZeichenkettenlaenge(512)]
        public VerschluesselungTextKonvertierer k_ort { get; set; }
        #endregion
    }
}
