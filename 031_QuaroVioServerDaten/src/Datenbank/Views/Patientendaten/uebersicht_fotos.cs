/*
 * Maps the view dpv_patientendaten.uebersicht_fotos, keyed by foto_id. The photo name is plain
 * text, the remark uses the converter type, and the patient number and date may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;

namespace QuaroVio.Server.Daten.Datenbank.Views.Patientendaten
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_fotos' der Datenbank im Bereich der Datenbankdomäne 'dpv_patientendaten'.
    /// </summary>
    [Table("dpv_patientendaten.uebersicht_fotos")]
    public class uebersicht_fotos : Basisklassen.Datenbank.DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => foto_id;

        #region Eigenschaften zu den Datenbankfeldern

        [Column(TypeName = "date")]
        public DateTime? auf_dat { get; set; }

        /// <summary>
        /// Converter-typed like other text fields, but without a
        /// VerschluesselungZeichenkettenlaenge limit.
        /// </summary>
        public VerschluesselungTextKonvertierer bemerkung { get; set; }

        [Key]
        public int foto_id { get; set; }

        /// <summary>
        /// Plain string, capped at 254 characters.
        /// </summary>
        [StringLength(254)]
        public string foto_name { get; set; }

        /// <summary>
        /// Nullable, so a row may have no patient number.
        /// </summary>
        public int? pat_nr { get; set; }
        #endregion
    }
}
