/*
 * Read mapping of the view dpv_patientendaten.uebersicht_dpv_arzt, keyed by a_id, which
 * primaerschluessel returns. All seven text fields are typed VerschluesselungTextKonvertierer
 * instead of string, and each carries a VerschluesselungZeichenkettenlaenge limit of either 76 or
 * 512.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;

namespace QuaroVio.Server.Daten.Datenbank.Views.Patientendaten
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_dpv_arzt' der Datenbank im Bereich der Datenbankdomäne 'dpv_patientendaten'.
    /// </summary>
    [Table("dpv_patientendaten.uebersicht_dpv_arzt")]
    public class uebersicht_dpv_arzt : Basisklassen.Datenbank.DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => a_id;                

        #region Eigenschaften zu den Datenbankfeldern

        /// <summary>
        /// a_anrede and a_titel carry the smaller limit of 76; the name, institution and address
        /// fields carry 512.
        /// </summary>
        [VerschluesselungZeichenkettenlaenge(76)]
        public VerschluesselungTextKonvertierer a_anrede { get; set; }

        /// <summary>
        /// Integer key of the view row; a_id is the value that primaerschluessel returns.
        /// </summary>
        [Key]
        public int a_id { get; set; }

        [VerschluesselungZeichenkettenlaenge(512)]
        public VerschluesselungTextKonvertierer a_inst { get; set; }

        [VerschluesselungZeichenkettenlaenge(512)]
        public VerschluesselungTextKonvertierer a_nname { get; set; }

        [VerschluesselungZeichenkettenlaenge(512)]
        public VerschluesselungTextKonvertierer a_ort { get; set; }

        [VerschluesselungZeichenkettenlaenge(512)]
        public VerschluesselungTextKonvertierer a_strasse { get; set; }

        [VerschluesselungZeichenkettenlaenge(76)]
        public VerschluesselungTextKonvertierer a_titel { get; set; }

        /// <summary>
        /// Same 512 limit as a_nname; changing one limit here does not change the others.
        /// </summary>
        [VerschluesselungZeichenkettenlaenge(512)]
        public VerschluesselungTextKonvertierer a_vname { get; set; }
        #endregion
    }
}
