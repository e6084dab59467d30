using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;

namespace QuaroVio.Server.Daten.Datenbank.Views.Patientendaten
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_betr_arzt' der Datenbank im Bereich der Datenbankdomäne 'dpv_patientendaten'.
    /// </summary>
    [Table("dpv_patientendaten.uebersicht_betr_arzt")]
    public class uebersicht_betr_arzt : Basisklassen.Datenbank.DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => ba_id;        

        #region Eigenschaften zu den Datenbankfeldern

        [Key]
        public int ba_id { get; set; }

        /// <summary>
        /// The name is encrypted; 512 is the limit used for the longer texts in this domain.
        /// </summary>
        [VerschluesselungZeichenkettenlaenge(512)]
        public VerschluesselungTextKonvertierer ba_name { get; set; }
        #endregion
    }
}
